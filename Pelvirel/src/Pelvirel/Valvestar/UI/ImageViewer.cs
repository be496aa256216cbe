/*
 * Shows an image, decoded from a byte array, inside a grid cell. Setting ImageBytes decodes the
 * bytes at once and keeps the decoded Image, and the sizing and painting members all read that
 * Image. Painting centres the image at its natural size, or shrinks it to fit the cell while
 * keeping its proportions when it is larger than the cell.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Xceed;
using Xceed.Grid;
using Xceed.Grid.Viewers;
using Xceed.Grid.Editors;
using Xceed.Validation;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Utility;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core.Profiles;
using Xceed.SmartUI.Controls.ButtonEdit;
using Xceed.SmartUI.Controls.BrowseFolder;
using Xceed.Editors;

namespace Pelvirel.Valvestar.UI
{
	public class ImageViewer : ICellViewer
	{
		private Byte[] _imageBytes;
		private Image _imageValue;

		public ImageViewer(byte[] imageBytes)
		{
			ImageBytes = imageBytes;
		}

		/// <summary>
		/// The setter decodes before it touches any field, so if ImageUtil.ConvertToImage throws,
		/// the old bytes and image stay in place; only after a successful decode is the previous
		/// Image disposed and replaced.
		/// </summary>
		public Byte[] ImageBytes
		{
			get
			{
				return _imageBytes;
			}
			set
			{
				Image imageValue = ImageUtil.ConvertToImage(value);
				_imageBytes = value;
				if (_imageValue != null)
				{
					_imageValue.Dispose();
				}
				_imageValue = imageValue;
			}
		}
		#region ICellViewer Members

		
		/// <summary>
		/// Reports the image's natural pixel height, or 0 when no image is held, so auto-sizing
		/// never makes room for scaling.
		/// </summary>
		int ICellViewer.GetFittedHeight( Cell cell, AutoHeightMode mode )
		{
			if ( _imageValue == null )
				return 0;
			return _imageValue.Height;
		}

		int ICellViewer.GetFittedWidth( Cell cell )
		{
			if ( _imageValue == null )
				return 0;
			return _imageValue.Width;
		}

		/// <summary>
		/// Returns false with no image so the grid knows nothing was drawn; otherwise draws the
		/// image and returns true.
		/// </summary>
		bool ICellViewer.PaintCellValue( GridPaintEventArgs e, Cell cell )
		{
			if ( _imageValue == null )
				return false;

			//Fitting
			float imagewidth = _imageValue.Width;
			float imageheight = _imageValue.Height;
			float width, height, wr, hr, ty, tx, ix;

			width = e.DisplayRectangle.Width;
			height = e.DisplayRectangle.Height;

			wr = imagewidth / width;
			hr = imageheight / height;

			tx = (float)Math.Round((width - imagewidth) / 2f, MidpointRounding.ToEven);
			ty = (float)Math.Round((height - imageheight) / 2f, MidpointRounding.ToEven);

			// Scales only when the image overflows in some direction: with a 200x100 image in a
			// 100x100 cell, wr is 2 and hr is 1, so the width is set to 100, the height to 0.5*100
			// = 50, tx to 0 and ty to (100-50)/2 = 25.
			if ((wr > 1d) || (hr > 1d))
			{
				ix = imageheight / imagewidth;
				if (wr > hr)
				{
					imagewidth = width;
					imageheight = (float)Math.Round(ix * imagewidth, MidpointRounding.ToEven);
					tx = 0;
					ty = (float)Math.Round((height - imageheight) / 2f, MidpointRounding.ToEven);
				}
				else
				{
					imageheight = height;
					imagewidth = (float)Math.Round(imageheight / ix, MidpointRounding.ToEven);
					tx = (float)Math.Round((width - imagewidth) / 2f, MidpointRounding.ToEven);
					ty = 0;
				}

			}			  

			e.Graphics.DrawImage( _imageValue, e.DisplayRectangle.X + tx, e.DisplayRectangle.Y + ty, imagewidth, imageheight );
			return true;
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Releases the decoded image held by the viewer; the byte array is left as is.
		/// </summary>
		public virtual void Dispose( )
		{
			if ( _imageValue != null )
			{
				_imageValue.Dispose( );
			}
		}

		#endregion
	}
}
