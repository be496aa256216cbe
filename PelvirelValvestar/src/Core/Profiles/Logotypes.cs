using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Utility;

namespace Pelvirel.Valvestar.Core.Profiles
{
    /// <summary>
    /// A collection of different logo variants
    /// </summary>
    [Serializable]
    public class Logotypes
    {
        /// <summary>
        /// Manifest resource names are the assembly's default namespace plus the file name;
        /// renaming or moving the embedded file makes LoadImageFromResource throw.
        /// </summary>
        const string LogoRes1 = "Pelvirel.Valvestar.Core.logo.png";
        const string LogoRes2 = "Pelvirel.Valvestar.Core.logo_color.jpg";

        /// <summary>
        /// Only the byte arrays are serialized as base64 XML elements; the Image properties are
        /// ignored, so profiles stay readable without image objects.
        /// </summary>
        private byte[] _logo1;
        /// <summary>
        /// Logo in its native bitmap data
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] Logo1
        {
            get { return _logo1; }
            set { _logo1 = value; }
        }
        /// <summary>
        /// Logo1 in image format
        /// </summary>
        [XmlIgnore]
        public Image LogoImage1
        {
            // A new Image is decoded from the stored bytes on every read, so callers own and
            // should dispose each returned image.
            get { return ImageUtil.ConvertToImage(_logo1); }
            set { _logo1 = ImageUtil.ConvertToByteArray(value); }
        }

        private byte[] _logo2;
        /// <summary>
        /// Logo in its native bitmap data
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] Logo2
        {
            get { return _logo2; }
            set { _logo2 = value; }
        }
        /// <summary>
        /// Logo2 in image format
        /// </summary>
        [XmlIgnore]
        public Image LogoImage2
        {
            get { return ImageUtil.ConvertToImage(_logo2); }
            set { _logo2 = ImageUtil.ConvertToByteArray(value); }
        }

        private byte[] _logo3;
        /// <summary>
        /// Logo3 in its native bitmap data
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] Logo3
        {
            get { return _logo3; }
            set { _logo3 = value; }
        }
        /// <summary>
        /// Logo3 in image format
        /// </summary>
        [XmlIgnore]
        public Image LogoImage3
        {
            get { return ImageUtil.ConvertToImage(_logo3); }
            set { _logo3 = ImageUtil.ConvertToByteArray(value); }
        }

        private byte[] _logo4;
        /// <summary>
        /// Logo4 in its native bitmap data
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] Logo4
        {
            get { return _logo4; }
            set { _logo4 = value; }
        }
        /// <summary>
        /// Logo4 in image format
        /// </summary>
        [XmlIgnore]
        public Image LogoImage4
        {
            get { return ImageUtil.ConvertToImage(_logo4); }
            set { _logo4 = ImageUtil.ConvertToByteArray(value); }
        }

        private static byte[] LoadImageFromResource(string resName)
        {
            byte[] returnVal;
            using (Stream myStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resName))
            {
                if (myStream == null)
                    throw new NullReferenceException(resName);
                using (MemoryStream ms = new MemoryStream())
                {
                    // The resource is decoded and re-saved in its own RawFormat so the stored
                    // bytes are a complete picture file that ConvertToImage can read back.
                    using (Image img = Image.FromStream(myStream))
                    {
                        img.Save(ms, img.RawFormat);
                        // ToArray is taken before the image and stream are disposed, since the
                        // buffer is needed after the using blocks end.
                        returnVal = ms.ToArray();
                    }
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Returns the default logo selection
        /// </summary>
        public static Logotypes DefaultLogotypes
        {
            // A fresh instance with freshly loaded bytes is built on each access, so changing the
            // returned logos never alters later defaults; Logo3 and Logo4 stay null.
            get { return new Logotypes { Logo1 = LoadImageFromResource(LogoRes1), Logo2 = LoadImageFromResource(LogoRes2) }; }
        }

    }
}
