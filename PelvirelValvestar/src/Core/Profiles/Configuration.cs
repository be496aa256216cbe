/*
 * Holds per-profile settings: environmental pressure, the chosen volume flow standard, the default
 * medium, the steam property table source read by the medium calculations, report paper size and
 * update frequency. The standard volume flow standards are read once from an embedded XML resource
 * into a static cache. DefaultConfiguration builds an instance around that cache and returns its
 * Copy. SortMode is not kept in the instance but forwarded to the application settings.
 */
using Pelvirel.Valvestar.Core.Common;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Units;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.Profiles
{
    [System.Serializable]
    public sealed class Configuration : CanCopy
    {
        private const string ResourceName = "Pelvirel.Valvestar.Core.DefaultVolumeFlowStandards.xml";

        private static GenericCollection<VolumeFlowStandard> _volumeFlowStandardsCollection;
        private PressureA _environmentalPressure;
        private int _volumeFlowStandardId;
        private GenericCollection<VolumeFlowStandard> _volumeFlowStandards;
        private MediumType _defaultMediumType;
        private KTable _kTableSource;
        private bool _isKTableSourcePredefined;
        private ReportPaperSize _paperSize;
        private AutomaticUpdatesTypes _automaticUpdates;

        public PressureA EnvironmentalPressure
        {
            get { return _environmentalPressure; }
            set { _environmentalPressure = value; }
        }

        public MediumType DefaultMediumType
        {
            get { return _defaultMediumType; }
            set { _defaultMediumType = value; }
        }

        public int VolumeFlowStandardId
        {
            get { return _volumeFlowStandardId; }
            set { _volumeFlowStandardId = value; }
        }

        [Skip]
        public GenericCollection<VolumeFlowStandard> VolumeFlowStandards
        {
            get
            {
                if (_volumeFlowStandards == null)
                {
                    _volumeFlowStandards = new GenericCollection<VolumeFlowStandard>();
                }

                return _volumeFlowStandards;
            }
        }

        [Skip]
        public VolumeFlowStandard CurrentVolumeFlowStandard
        {
            // Linear search by Id that returns the first match. It returns null when no entry
            // matches, which includes the empty collection.
            get
            {
                foreach (VolumeFlowStandard v in VolumeFlowStandards)
                {
                    if (v.Id == VolumeFlowStandardId)
                    {
                        return v;
                    }
                }

                return null;
            }
        }

        public KTable KTableSource
        {
            get { return _kTableSource; }
            set { _kTableSource = value; }
        }

        public bool IsKTableSourcePredefined
        {
            get { return _isKTableSourcePredefined; }
            set { _isKTableSourcePredefined = value; }
        }

        public ReportPaperSize PaperSize
        {
            get { return _paperSize; }
            set { _paperSize = value; }
        }

        public AutomaticUpdatesTypes AutomaticUpdates
        {
            get { return _automaticUpdates; }
            set { _automaticUpdates = value; }
        }

        [Skip]
        public static Configuration DefaultConfiguration
        {
            get
            {
                return
                    (Configuration)
                    new Configuration
                    {
                        // VolumeFlowStandardId 1 has to exist in the embedded standards, or
                        // CurrentVolumeFlowStandard on the default configuration returns null.
                        EnvironmentalPressure = new PressureA(1d, "atm"),
                        VolumeFlowStandardId = 1,
                        _volumeFlowStandards = DefaultVolumeFlowStandards,
                        KTableSource = KTable.ISO4126,
                        PaperSize = ReportPaperSize.A4,
                        AutomaticUpdates = AutomaticUpdatesTypes.Weekly
                    }.Copy();
            }
        }

        [Skip]
        public static GenericCollection<VolumeFlowStandard> DefaultVolumeFlowStandards
        {
            // Loaded on first access and kept in a static field, so later reads return the same
            // collection object. A missing resource throws a NullReferenceException carrying the
            // resource name and leaves the cache null, so the next read tries again.
            get
            {
                if (null != _volumeFlowStandardsCollection)
                {
                    return _volumeFlowStandardsCollection;
                }

                using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceName))
                {
                    if (stream == null)
                    {
                        throw new System.NullReferenceException(ResourceName);
                    }

                    XmlSerializer ser = Utils.GetXmlSerializer(typeof(GenericCollection<VolumeFlowStandard>));
                    _volumeFlowStandardsCollection = ((GenericCollection<VolumeFlowStandard>)(ser.Deserialize(stream)));
                    stream.Close();
                }

                return _volumeFlowStandardsCollection;
            }
        }

        [Skip, XmlIgnore]
        public SortMode SortMode
        {
            get { return Properties.Settings.Default.SortMode; }
            // Each assignment saves the application settings at once, so the value persists apart
            // from this object and its serialization.
            set
            {
                Properties.Settings.Default.SortMode = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Resolved once when the type is initialized, from the executing assembly's directory. The
        /// template has to sit in a Templates subfolder next to that assembly.
        /// </summary>
        private static readonly string ReportsXlsMasterTemplateFilePathCache = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Templates\\MasterTemplate.xls");

        [XmlIgnore, Skip]
        public string ReportsXlsMasterTemplateFilePath
        {
            get { return Configuration.ReportsXlsMasterTemplateFilePathCache; }
        }
    }
}
