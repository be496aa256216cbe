using System.Text.RegularExpressions;

namespace Pelvirel.Valvestar.Core.DAL.Drawings
{
    /// <summary>
    /// One drawing row: the option codes it shows (ORD_ID), its file path, and either the bit mask
    /// of the connections it is drawn for or its caption text. InitRating rates it against the
    /// valve's accessory codes.
    /// </summary>
    public class DrawingInfo
    {
        private static readonly Regex OptionCodeRegex = new Regex("[A-Z]\\d\\d", RegexOptions.IgnoreCase);

        private readonly string _ordId;
        private readonly string _path;
        private readonly int _drawingOptions;
        private readonly string _fText;
        private int _rating;
        private int _optLen;

        public DrawingInfo(string ordId, string path, int drawingOptions)
        {
            _ordId = ordId ?? string.Empty;
            _path = path;
            _drawingOptions = drawingOptions;
            _optLen = OptionCodeRegex.Matches(_ordId).Count;
        }

        public DrawingInfo(string ordId, string path, string text)
            : this(ordId, path, 0)
        {
            _fText = text;
        }

        public string OrdId
        {
            get { return _ordId; }
        }

        public string Path
        {
            get { return _path; }
        }

        /// <summary>
        /// Connection bits: inlet flanged 0x01, screwed 0x02, clamped 0x04, welded 0x08; outlet
        /// flanged 0x10, clamped 0x20, screwed 0x40, welded 0x80.
        /// </summary>
        public int DrawingOptions
        {
            get { return _drawingOptions; }
        }

        /// <summary>
        /// Number of the drawing's option codes that are among the accessories; -1 when the
        /// drawing shows an option code that is not.
        /// </summary>
        public int Rating
        {
            get { return _rating; }
        }

        /// <summary>
        /// Number of option codes in ORD_ID.
        /// </summary>
        public int OptLen
        {
            get { return _optLen; }
        }

        public string FText
        {
            get { return _fText; }
        }

        /// <summary>
        /// The caption of a focus drawing.
        /// </summary>
        public string OptText
        {
            get { return _fText; }
        }

        public void InitRating(string[] accessories)
        {
            string all = accessories == null ? string.Empty : string.Join(" ", accessories).ToUpperInvariant();
            _rating = 0;
            foreach (Match match in OptionCodeRegex.Matches(_ordId))
            {
                if (all.Contains(match.Value.ToUpperInvariant()))
                {
                    _rating++;
                }
                else
                {
                    _rating = -1;
                    return;
                }
            }
        }
    }
}
