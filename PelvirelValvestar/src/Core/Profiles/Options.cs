/*
 * Holds user options: operating mode, number separators, paths, valve and unit information, and
 * the default sizing type stored as a type-name string. A mode change first goes through a
 * cancellable pre-change notification in which any listener can veto the new value; only then is
 * the field stored and ModeChanged raised. NumberFormat derives a NumberFormatInfo from the
 * current culture with the stored separators applied. DefaultOptions seeds the separators from the
 * installed UI culture.
 */
using Pelvirel.Valvestar.Core.Common;
using Pelvirel.Valvestar.Core.Collections;
using System;
using System.Configuration;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Pelvirel.Valvestar.Core.Profiles
{
    [Serializable]
    public sealed class Options
    {
        private Paths _paths;
        private ValvesInfo _valvesInfo;
        private string _sizingInfo;
        private Mode _mode;
        private DecimalSeparator _decimalSeparator;
        private GroupSeparator _groupSeparator;
        private UnitsInfoCollection _unitsInfo;

        /// <summary>
        /// The greedy group captures the text after the Sizings namespace up to the last comma that
        /// is still followed by the core assembly name. For example,
        /// "&lt;core&gt;.Sizings.ISO4126.ISO4126Sizing, &lt;core&gt;, &lt;other details&gt;" is
        /// rewritten by DefaultSizingType to
        /// "&lt;core&gt;.Sizings.ISO4126.ISO4126Sizing,&lt;core&gt;".
        /// </summary>
        private static readonly Regex RxSubstr = new Regex(@"Pelvirel.Valvestar.Core.Sizings.(.*),.*Pelvirel.Valvestar.Core.*",
                                                                                                                 RegexOptions.Compiled |
                                                                                                                 RegexOptions.Singleline |
                                                                                                                 RegexOptions.CultureInvariant |
                                                                                                                 RegexOptions.IgnoreCase);

        /// <summary>
        /// Starts as true, so an instance created without DefaultOptions also has it set.
        /// </summary>
        private bool _defaultCdtpSelected = true;

        public Mode Mode
        {
            get { return _mode; }
            set
            {
                // If the new value equals the current mode or a listener cancels, the setter
                // returns without storing the value and without raising ModeChanged.
                if (!OnModeChanging(value))
                {
                    return;
                }

                _mode = value;
                OnModeChanged();
            }
        }

        public event SettingChangingEventHandler ModeChanging = delegate { };

        public event EventHandler ModeChanged = delegate { };

        /// <summary>
        /// Listeners are called one at a time and share a single SettingChangingEventArgs. Once a
        /// listener sets Cancel, the loop stops and the remaining listeners are not called. The new
        /// mode travels as NewValue, and the name fields are empty strings.
        /// </summary>
        private bool OnModeChanging(Mode newMode)
        {
            if (newMode == _mode)
            {
                return false;
            }


            {
                var ent = ModeChanging;
                if (null == ent)
                {
                    return true;
                }

                Delegate[] invocationList = ent.GetInvocationList();
                SettingChangingEventArgs e =
                    new SettingChangingEventArgs(string.Empty, string.Empty, string.Empty, newMode, false);


                foreach (SettingChangingEventHandler listener in invocationList)
                {
                    listener(this, e);
                    if (e.Cancel)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        private void OnModeChanged()
        {
            var ent = ModeChanged;
            if (null == ent)
            {
                return;
            }

            ent(this, EventArgs.Empty);
        }

        public bool IsSuperUserMode()
        {
            return
                Mode.Superuser == _mode;
        }

        /// <summary>
        /// Each read builds a fresh clone, so changing the returned object does not affect the
        /// current culture. Each separator value is used as its ASCII code: DecimalSeparator 44
        /// becomes "," and a GroupSeparator of 0 gives no group separator.
        /// </summary>
        public NumberFormatInfo NumberFormat
        {
            get
            {
                NumberFormatInfo result =
                    (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
                result.NumberDecimalSeparator = Encoding.ASCII.GetString(new[] { (byte)DecimalSeparator });
                result.NumberGroupSeparator = ((byte)GroupSeparator) == 0
                    ? string.Empty
                    : Encoding.ASCII.GetString(new[] { (byte)GroupSeparator });


                // NaN and both infinities share one symbol, so formatted text cannot tell them
                // apart.
                result.NaNSymbol = "\xAD";
                result.NegativeInfinitySymbol = "\xAD";
                result.PositiveInfinitySymbol = "\xAD";

                return result;
            }
        }

        public DecimalSeparator DecimalSeparator
        {
            get { return _decimalSeparator; }
            set { _decimalSeparator = value; }
        }

        public GroupSeparator GroupSeparator
        {
            get { return _groupSeparator; }
            set { _groupSeparator = value; }
        }

        public Paths Paths
        {
            get { return _paths; }
            set { _paths = value; }
        }

        public ValvesInfo ValvesInfo
        {
            get { return _valvesInfo; }
            set { _valvesInfo = value; }
        }

        public string SizingInfo
        {
            get { return _sizingInfo; }
            set { _sizingInfo = value; }
        }

        /// <summary>
        /// Type.GetType returns null for an unknown type, so the catch runs only when GetType
        /// throws. The rewritten name is stored back in _sizingInfo, so later reads use it
        /// directly.
        /// </summary>
        public Type DefaultSizingType
        {
            get
            {
                Type h;
                try
                {
                    h = 
                        Type.GetType(_sizingInfo);
                }
                catch (Exception)
                {
                    _sizingInfo = RxSubstr.Replace(_sizingInfo, "Pelvirel.Valvestar.Core.Sizings.$1,Pelvirel.Valvestar.Core");
                    h = 
                        Type.GetType(_sizingInfo);
                }

                return h;

            }
        }

        public UnitsInfoCollection UnitsInfo
        {
            get { return _unitsInfo; }
            set { _unitsInfo = value; }
        }

        public bool DefaultCdtpSelected
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _defaultCdtpSelected; }
            [System.Diagnostics.DebuggerStepThrough]
            set { _defaultCdtpSelected = value; }
        }

        public static Options DefaultOptions
        {
            get
            {
                // DecimalSeparator takes the ASCII code of the first character of the culture's
                // decimal separator. For a non-ASCII character, ASCII encoding substitutes '?'
                // (63).
                return
                    new Options
                    {
                        Paths = Paths.DefaultPaths,
                        Mode = Mode.Professional,
                        DecimalSeparator =
                            (DecimalSeparator)
                            Encoding.ASCII.GetBytes(
                                CultureInfo.InstalledUICulture.NumberFormat.NumberDecimalSeparator)[0],
                        GroupSeparator =
                            ToGroupSeparator(CultureInfo.InstalledUICulture.NumberFormat.NumberGroupSeparator),
                        SizingInfo = Utils.GetTypeId(typeof(Sizings.AD2000A2.AD2000A2Sizing)),
                        ValvesInfo = ValvesInfo.DefaultValvesInfo,
                        UnitsInfo = Profiles.UnitsInfo.DefaultUnits,
                        DefaultCdtpSelected = true
                    };
            }
        }

        /// <summary>
        /// Maps a culture group separator to its ASCII code; an empty or non-ASCII separator maps
        /// to 0, meaning no grouping.
        /// </summary>
        private static GroupSeparator ToGroupSeparator(string separator)
        {
            // For example, a no-break space (code 160) is above 127 and maps to Empty, while ","
            // maps to 44.
            if (string.IsNullOrEmpty(separator) || separator[0] > 127)
            {
                return GroupSeparator.Empty;
            }

            return (GroupSeparator)(byte)separator[0];
        }
    }
}
