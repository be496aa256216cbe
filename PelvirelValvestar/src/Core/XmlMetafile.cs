using Pelvirel.Valvestar.Core.Utility;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.IO;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// Utility class for streamlining the serialization of metafiles in to Xml.
    /// Metafiles do not serialize well naturally; this class helps solve the problem by
    /// keeping the raw metafile bytes, which are written as base64 encoded binary.
    /// </summary>
    [XmlType("Metafile")]
    public class XmlMetafile
    {
        /// <summary>
        /// Holder for the private byte array representing a metafile.
        /// </summary>
        private byte[] _rawMetafile;

        /// <summary>
        /// Holder for the identifier of the valve the metafile belongs to.
        /// </summary>
        private string _parentValve;

        /// <summary>
        /// Parameterless constructor for XmlSerializer; ValveId and RawMetafile start null.
        /// </summary>
        public XmlMetafile()
        {
        }

        public XmlMetafile(Stream stream)
        {
            // Turn the stream into a byte array
            if (stream != null)
            {
                // Uses Length, so the stream must support seeking; reading starts at its current
                // position, not at zero.
                _rawMetafile = new byte[stream.Length - stream.Position];
                // A single Read call may return fewer bytes than requested, so read until the
                // array is filled or the stream ends.
                int offset = 0;
                while (offset < _rawMetafile.Length)
                {
                    int read = stream.Read(_rawMetafile, offset, _rawMetafile.Length - offset);
                    if (read <= 0)
                    {
                        break;
                    }
                    offset += read;
                }
            }
        }

        public string ValveId
        {
            get
            {
                return _parentValve;
            }
            set
            {
                _parentValve = value;
            }
        }
        /// <summary>
        /// The byte array of the binary metafile.
        /// </summary>
        [XmlElement(DataType="base64Binary")]
        public byte[] RawMetafile
        {
            get
            {
                if (_rawMetafile != null)
                {
                    // Unlike XmlImage, the array is returned without a copy, so callers share the
                    // stored bytes.
                    return (byte[])_rawMetafile;
                }

                return null;
            }
            set
            {
                // An empty array is stored as null, so an empty element reads back as no metafile.
                if (value != null && value.Length > 0)
                {
                    _rawMetafile = value;
                }
                else
                {
                    _rawMetafile = null;
                }
            }
        }

        /// <summary>
        /// Converts the binary metafile to a Metafile object.
        /// </summary>
        /// <returns>
        /// The Metafile object, or null when no metafile data is held.
        /// </returns>
        public Metafile ToMetafile()
        {
            if (_rawMetafile != null && _rawMetafile.Length > 0)
            {
                // The MemoryStream is not disposed here; it wraps the stored array without copying
                // it.
                return new Metafile(new MemoryStream(_rawMetafile));
            }

            return null;
        }
    }
}
