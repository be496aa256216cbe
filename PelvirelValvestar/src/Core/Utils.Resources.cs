using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core
{
	/// <summary>
	/// Resources of this assembly: string tables, images, XML serializers, signed profile XML.
	/// </summary>
	public static partial class Utils
	{
		private const string StringTablePrefix = "Pelvirel.Valvestar.Strings";

		private static ResourceManager[] _stringTables;
		private static readonly Dictionary<Type, XmlSerializer> XmlSerializers = new Dictionary<Type, XmlSerializer>();

		/// <summary>
		/// Loads the string tables: Resources/Strings.resx and every further Resources/Strings_*.resx
		/// embedded in this assembly.
		/// </summary>
		public static void InitializeResources()
		{
			Assembly assembly = typeof(Utils).Assembly;
			_stringTables = assembly.GetManifestResourceNames()
				.Where(n => n.StartsWith(StringTablePrefix) && n.EndsWith(".resources"))
				.OrderBy(n => n.Length)
				.Select(n => new ResourceManager(n.Substring(0, n.Length - ".resources".Length), assembly))
				.ToArray();
		}

		/// <summary>
		/// The text of the key for the current UI culture; a key no table holds is returned as is.
		/// </summary>
		public static string GetResourceString(this string key)
		{
			if (_stringTables == null) InitializeResources();
			if (key == null) return null;
			foreach (ResourceManager table in _stringTables)
			{
				string text = table.GetString(key);
				if (text != null) return text;
			}
			return key;
		}

		/// <summary>
		/// Writes the strings as a .resx file (a helper for translators).
		/// </summary>
		public static void WriteResX(Dictionary<string, string> strings, string path)
		{
			if (!path.EndsWith(".resx", StringComparison.OrdinalIgnoreCase)) path += ".resx";
			using (ResXResourceWriter writer = new ResXResourceWriter(path))
			{
				foreach (KeyValuePair<string, string> item in strings)
					writer.AddResource(item.Key, item.Value);
				writer.Generate();
			}
		}

		/// <summary>
		/// An image (bitmap or metafile) embedded in this assembly; null when there is none of
		/// that name. The image keeps its own copy of the data, as GDI+ reads it while drawing.
		/// </summary>
		public static Image GetImageFromResources(string manifestResourceName)
		{
			Stream stream = typeof(Utils).Assembly.GetManifestResourceStream(manifestResourceName);
			if (stream == null) return null;
			MemoryStream copy = new MemoryStream();
			using (stream)
				stream.CopyTo(copy);
			copy.Position = 0;
			return Image.FromStream(copy);
		}

		public static Bitmap GetBitmapFromManifestResource(string resourceName)
		{
			Stream stream = typeof(Utils).Assembly.GetManifestResourceStream(resourceName);
			if (stream == null) return null;
			using (stream)
			using (Image image = Image.FromStream(stream))
				return new Bitmap(image);
		}

		/// <summary>
		/// Stable id of a type, "FullName, AssemblyName", which Type.GetType reads back.
		/// </summary>
		public static string GetTypeId(Type type)
		{
			return type.FullName + ", " + type.Assembly.GetName().Name;
		}

		/// <summary>
		/// One serializer per type: making one is slow, and each made with extra types leaks an assembly.
		/// </summary>
		public static XmlSerializer GetXmlSerializer(Type type)
		{
			lock (XmlSerializers)
			{
				XmlSerializer serializer;
				if (!XmlSerializers.TryGetValue(type, out serializer))
				{
					serializer = new XmlSerializer(type);
					XmlSerializers.Add(type, serializer);
				}
				return serializer;
			}
		}

		#region Signed profiles

		private const string SigningKeyContainer = "Pelvirel.Valvestar.Profiles";

		/// <summary>
		/// The profile signing key: an RSA key kept in the user's key store, made on first use.
		/// </summary>
		private static RSACryptoServiceProvider GetSigningKey()
		{
			CspParameters parameters = new CspParameters { KeyContainerName = SigningKeyContainer };
			return new RSACryptoServiceProvider(2048, parameters);
		}

		/// <summary>
		/// Signs the XML written to the stream (an enveloped XML signature) and writes the signed
		/// document back in its place.
		/// </summary>
		public static void SaveSignedXml(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);
			XmlDocument document = new XmlDocument { PreserveWhitespace = true };
			document.Load(stream);
			using (RSACryptoServiceProvider key = GetSigningKey())
			{
				SignedXml signedXml = new SignedXml(document) { SigningKey = key };
				Reference reference = new Reference(String.Empty);
				reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
				signedXml.AddReference(reference);
				signedXml.ComputeSignature();
				document.DocumentElement.AppendChild(document.ImportNode(signedXml.GetXml(), true));
			}
			stream.Seek(0, SeekOrigin.Begin);
			stream.SetLength(0);
			document.Save(stream);
		}

		/// <summary>
		/// Throws unless the XML in the stream carries a valid signature made with the signing key;
		/// leaves the stream at position 0.
		/// </summary>
		public static void CheckXmlSignature(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);
			XmlDocument document = new XmlDocument { PreserveWhitespace = true };
			document.Load(stream);
			stream.Seek(0, SeekOrigin.Begin);
			XmlNodeList signatures = document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
			if (signatures.Count != 1) throw new CryptographicException("The profile is not signed.");
			SignedXml signedXml = new SignedXml(document);
			signedXml.LoadXml((XmlElement)signatures[0]);
			using (RSACryptoServiceProvider key = GetSigningKey())
				if (!signedXml.CheckSignature(key)) throw new CryptographicException("The profile signature is not valid.");
		}

		#endregion
	}
}
