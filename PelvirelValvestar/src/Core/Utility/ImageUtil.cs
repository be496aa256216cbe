using System.Drawing;
using System.IO;
using System.Reflection;

namespace Pelvirel.Valvestar.Core.Utility
{
	/// <summary>
	/// Статический класс вспомогательных методов для работы с картинками 
	/// </summary>
	public static class ImageUtil
	{
		/// <summary>
		/// Конвертировать массив в картинку 
		/// </summary>
		/// <param name="array">массив</param>
		/// <returns>Картинка</returns>
		public static Image ConvertToImage(byte[] array)
		{
			// Returns null for a null or empty array, before any stream is opened.
			if (array == null || array.Length <= 0) return null;

			using (MemoryStream ms = new MemoryStream(array))
			{
				using (Bitmap img = (Bitmap) Image.FromStream(ms))
				{
					// The decoded image is copied into a new Bitmap so the result no longer
					// depends on the stream, which GDI+ needs to stay open for images read from a
					// stream.
					Bitmap bitmap = new Bitmap(img.Width, img.Height);
					using (Graphics graphics = Graphics.FromImage(bitmap))
						graphics.DrawImage(img, new Rectangle(Point.Empty, bitmap.Size));
					return bitmap;
				}
			}
		}

		/// <summary>
		/// Конвертировать картинку в массив
		/// </summary>
		/// <param name="image">картинка</param>
		/// <returns>Массив (Null, если картинка в equals(null)</returns>
		public static byte[] ConvertToByteArray(Image image)
		{
			if (ReferenceEquals(image, null)) return null;
			// Copying into a new Bitmap lets ImageConverter encode any Image type, with the format
			// chosen by that copy.
			using (Bitmap bitmap = new Bitmap(image))
			{
				ImageConverter converter = new ImageConverter();
				return (byte[]) converter.ConvertTo(bitmap, typeof (byte[]));
			}
		}

		/// <summary>
		/// Метод создает прозрачную картинку (битмап)
		/// </summary>
		/// <param name="resourceName">имя ресурса, от которого нужно получить цвет прозрачности</param>
		/// <param name="assembly">сборка, из которой получать ресурс</param>
		/// <returns>Новый картинка с прозрачностью</returns>
		public static Bitmap GetTransparentBitmap(Assembly assembly, string resourceName)
		{
			using (Stream stream = assembly.GetManifestResourceStream(resourceName))
			{
				// A missing resource yields a 1x1 bitmap instead of null, so callers never receive
				// null.
				if (stream == null) return new Bitmap(1, 1);
				Bitmap result = new Bitmap(Image.FromStream(stream));
				// MakeTransparent with no argument takes its transparent colour from the bitmap's
				// lower-left pixel.
				result.MakeTransparent();
				return result;
			}
		}
	}
}
