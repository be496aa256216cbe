using Pelvirel.Valvestar.Core.Utility;
using System.Xml.Serialization;
using System.Drawing;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Utility class for streamlining the serialization of images in to Xml.
    /// Images do not serialize well naturally; this class helps solve the problem by
    /// converting from a binary format to always a PNG formatted encoding.
    /// </summary>
    [XmlType("Image")]
    public class XmlImage
    {
        /// <summary>
        /// Holder for the private byte array representing an image in PNG format,
        /// byte by byte.
        /// </summary>
        private byte[] _rawImageBytes;

        /// <summary>
        /// Parameterless constructor is needed by XmlSerializer; the image bytes stay null until
        /// RawImage is set.
        /// </summary>
        public XmlImage()
        {
        }

        public XmlImage(Image image)
        {
            _rawImageBytes = ImageUtil.ConvertToByteArray(image);
        }

        /// <summary>
        /// The byte array of the compressed PNG-encoded binary image.
        /// </summary>
        [XmlElement]
        public byte[] RawImage
        {
            get
            {
                if (_rawImageBytes == null)
                {
                    return null;
                }

                // The clone keeps callers and the serializer from changing the stored bytes
                // through the returned array.
                return (byte[]) _rawImageBytes.Clone();
            }
            set
            {
                // Assigned arrays are copied too, so later edits by the caller do not reach this
                // instance.
                _rawImageBytes = value == null ? null : (byte[]) value.Clone();
            }
        }

        /// <summary>
        /// Converts the compressed PNG-encoded binary image to an Image object.
        /// </summary>
        /// <returns>
        /// The Image object containing the decompressed image.
        /// </returns>
        public Image ToImage()
        {
            // The held bytes are passed as they are, including null when nothing was set.
            return ImageUtil.ConvertToImage(_rawImageBytes);
        }
    }
}
