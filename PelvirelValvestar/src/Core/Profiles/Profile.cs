/*
 * Holds one user profile (company, user, options, configuration, logotypes, report and
 * inspection/certificate preferences) and the static notion of which profile is current. Profiles
 * are stored as signed XML files named by their GUID in the profiles folder: Save stamps the
 * modification time, serializes and then signs, while Load checks the signature, deserializes and
 * then brings older files up to date with the KTable and report-preference migrations.
 * CurrentProfile gives a web user's profile when one exists and otherwise the process-wide
 * profile, which starts as Default. Setting it raises a cancellable changing event before the
 * changed event.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using System.Configuration;
using System.Reflection;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.Web.Core.Profiles;

namespace Pelvirel.Valvestar.Core.Profiles
{
   #region Class Profile

   /// <summary>
   /// Represents the profile
   /// </summary>
   [Serializable]
   public class Profile
   {
      #region Private Fields

      /// <summary>
      /// The default user name and alias, compared ignoring case, are how GetPathToProjects picks
      /// out the profile written for the default user; they match the values UserInfo.DefaultUser
      /// assigns.
      /// </summary>
      private const string _defaultUserName = "Default user";
      private const StringComparison _oic = StringComparison.OrdinalIgnoreCase;
      private const string _defaultUserAlias = "default";
      private EntityInfo _profileInfo;
      private CompanyInfo _company;
      private UserInfo _user;
      private Configuration _configuration;
      private Options _options;
      private Logotypes _logotypes;
      private SerializableDictionary<string, bool> _reportPreferences;
      private OptionCodes _inspectionsCertificatesPreferences;
      /// <summary>
      /// Process-wide current profile, returned by CurrentProfile only when there is no web user
      /// profile; it is assigned directly in the static constructor, so that first assignment
      /// raises no events.
      /// </summary>
      private static Profile _current;

      /// <summary>
      /// Built once by the static constructor and reset to the default settings; it is also the
      /// first value of the current profile.
      /// </summary>
      public static readonly Profile Default;

      #endregion

      /// <summary>
      /// Every new instance gets a fresh GUID as its Id, which later becomes its file name, plus a
      /// creation timestamp. XmlSerializer runs this constructor before it reads the members, so
      /// these values remain only when the XML does not carry its own.
      /// </summary>
      public Profile()
      {
         this.ProfileInfo.Id = Guid.NewGuid().ToString();
         this.ProfileInfo.Created = DateTime.Now.ToString(Utils.GlobalDateTimeFormat);
      }

      /// <summary>
      /// Order matters: Default is stored as current before Reset runs, and setting the field
      /// instead of the CurrentProfile property skips the changing and changed events.
      /// </summary>
      static Profile()
      {
         Default = new Profile();
         _current = Default;
         Default.Reset();
      }

      #region Public Properties

      [CLSCompliant(false)]
      public SerializableDictionary<string, bool> ReportPreferences
      {
         // Built on first read with 30 keys, all true except the three nameplate keys; a
         // dictionary set from outside, including one read from XML, is returned as is and gets no
         // defaults added here.
         get
         {
            if(_reportPreferences == null)
            {
               _reportPreferences = new SerializableDictionary<string, bool>();

               #region Add Report Preferences

               _reportPreferences.Add("_SizingMedium", true);
               _reportPreferences.Add("_SizingServiceCondition", true);
               _reportPreferences.Add("_SizingCalculationResult", true);
               _reportPreferences.Add("_Valves", true);
               _reportPreferences.Add("_ValveGeneral", true);
               _reportPreferences.Add("_InletConnection", true);
               _reportPreferences.Add("_OutletConnection", true);
               _reportPreferences.Add("_Dimensions", true);
               _reportPreferences.Add("_LiftRestriction", true);
               _reportPreferences.Add("_ValveCalculation", true);
               _reportPreferences.Add("_Accessories", true);
               _reportPreferences.Add("_ProcessData21", true);

               _reportPreferences.Add("Detail", true);
               _reportPreferences.Add("Firecase", true);
               _reportPreferences.Add("InitialSizing", true);
               _reportPreferences.Add("InletPipe", true);
               _reportPreferences.Add("InletPipeComponents", true);
               _reportPreferences.Add("OutletPipe", true);
               _reportPreferences.Add("OutletPipeComponents", true);
               _reportPreferences.Add("Inspections", true);
               _reportPreferences.Add("MaterialCertificates", true);
               _reportPreferences.Add("PartList", true);
               _reportPreferences.Add("SpareParts", true);
               _reportPreferences.Add("Messages", true);
               _reportPreferences.Add("Comments", true);
               _reportPreferences.Add("ColoredDrawing", true);
               _reportPreferences.Add("StandardDrawing", true);

               // The nameplate sections are the only report parts switched off in a fresh profile.
               _reportPreferences.Add("NameplateASME", false);
               _reportPreferences.Add("NameplateDIN", false);
               _reportPreferences.Add("NameplateWorld", false);

               #endregion
            }

            return _reportPreferences;
         }
         // Setting null makes the next read rebuild the full default dictionary.
         set { _reportPreferences = value; }
      }

      /// <summary>
      /// Serialized under the element name optioncodes; a missing element leaves the field null,
      /// and the getter then supplies an empty OptionCodes.
      /// </summary>
      [XmlElement("optioncodes")]
      public OptionCodes InspectionsCertificatesPreferences
      {
         get
         {
            if (_inspectionsCertificatesPreferences == null)
            {
               _inspectionsCertificatesPreferences = new OptionCodes();
            }

            return _inspectionsCertificatesPreferences;
         }
         set { _inspectionsCertificatesPreferences = value; }
      }

      public EntityInfo ProfileInfo
      {
         // Created on first access, so ProfileInfo is never null when read through this property.
         get { return _profileInfo ?? (_profileInfo = new EntityInfo()); }
         set { _profileInfo = value; }
      }

      public CompanyInfo Company { [DebuggerStepThrough] get { return _company; } [DebuggerStepThrough] set { _company = value; } }

      public UserInfo User { [DebuggerStepThrough] get { return _user; } [DebuggerStepThrough] set { _user = value; } }

      public Configuration Configuration { [DebuggerStepThrough] get { return _configuration; } [DebuggerStepThrough] set { _configuration = value; } }

      public Options Options { [DebuggerStepThrough] get { return _options; } [DebuggerStepThrough] set { _options = value; } }

      public Logotypes Logotypes { [DebuggerStepThrough] get { return _logotypes; } [DebuggerStepThrough] set { _logotypes = value; } }

      /// <summary>
      /// The current profile
      /// </summary>
      public static Profile CurrentProfile
      {
         [DebuggerStepThrough]
         get
         {
            // A web user's profile takes priority; the setter below only changes the process-wide
            // profile, so while a web profile is current, a value just set is not what this getter
            // returns.
            if (WebUserProfile.Current != null)
            {
               return WebUserProfile.Current.ProfileData;
            }
            else
            {
               return _current; 
            }
         }
         [DebuggerStepThrough]
         set
         {
            // The new profile is stored only when no changing handler cancels; the changed event
            // then fires with the new profile as sender.
            if (OnCurrentProfileChanging(value))
            {
               _current = value;
               OnCurrentProfileChanged();
            }
         }
      }

      #endregion

      #region Events

      /// <summary>
      /// Occurs before <see cref="CurrentProfile"/> changing
      /// </summary>
      /// <remarks>
      /// The event is not triggered in the <see cref="Default"/> <see cref="Profile"/>, otherwise the StackOverflow can be achieved.
      /// </remarks>
      public static event SettingChangingEventHandler CurrentProfileChanging = delegate { };
      /// <summary>
      /// Occurs after <see cref="CurrentProfile"/> changed
      /// </summary>
      /// <remarks>
      /// The event is not triggered in the <see cref="Default"/> <see cref="Profile"/>, otherwise the StackOverflow can be achieved.
      /// </remarks>
      public static event EventHandler CurrentProfileChanged = delegate { };

      #endregion

      #region Private Methods

      /// <summary>
      /// Calls the changing handlers one at a time, in order, with one shared argument object; the
      /// first handler that sets Cancel stops the rest and blocks the change. Example: with
      /// handlers A and B, if A cancels, B is never called and false is returned.
      /// </summary>
      private static bool OnCurrentProfileChanging(Profile newProfile)
      {
         SettingChangingEventHandler handlers = CurrentProfileChanging;

         if (handlers == null)
         {
            return true;
         }

         Delegate[] invocationList = handlers.GetInvocationList();
         // The new profile travels as the new value of the setting-changing arguments, with empty
         // setting name, class and key, and Cancel starts as false; handlers receive the outgoing
         // profile as sender.
         SettingChangingEventArgs arg = new SettingChangingEventArgs(string.Empty, string.Empty, string.Empty,
            newProfile, false);

         for (int i = 0; i < invocationList.Length; i++)
         {
            ((SettingChangingEventHandler)invocationList[i])(_current, arg);
            // Checked after each handler, so a later handler can neither see nor undo an earlier
            // cancellation.
            if (arg.Cancel)
            {
               return false;
            }
         }

         return true;
      }

      private static void OnCurrentProfileChanged()
      {
         // Raised after _current has been replaced, so the sender is the profile now in effect.
         Utils.SafeCall(CurrentProfileChanged, _current, EventArgs.Empty);
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Saves the <see cref="Profile"/> object using <see cref="XmlSerializer"/>
      /// </summary>
      public void Save()
      {
         // The file name is the profile's Id plus .xml, the same path Delete removes.
         string path = Path.Combine(Paths.ProfilesPath, this.ProfileInfo.Id + ".xml");

         // FileMode.Create overwrites an existing file with the same Id.
         using (FileStream stream = new FileStream(path, FileMode.Create))
         {
            this.Save(stream);
         }
      }

      /// <summary>
      /// Saves the <see cref="Profile"/> object using <b>stream</b>
      /// </summary>
      public void Save(Stream stream)
      {
         if(stream == null)
         {
            return;
         }
         else
         {
            // Writing starts from the beginning of the stream; the Modified stamp is written into
            // the XML only through this overload.
            stream.Seek(0, SeekOrigin.Begin);
            _profileInfo.Modified = DateTime.Now.ToString(Utils.GlobalDateTimeFormat);
            XmlSerializer serializer = Utils.GetXmlSerializer(this.GetType());
            serializer.Serialize(stream, this);
            // Signing comes after serialization and works on the same stream, so the XML is
            // complete before it is signed; Load checks this signature before reading.
            Utils.SaveSignedXml(stream);
            stream.Flush();
         }
      }

      /// <summary>
      /// Loads the <see cref="Profile"/> from <b>path</b> using <see cref="XmlSerializer"/>
      /// </summary>
      public static Profile Load(string path)
      {
         Profile profile;

         try
         {
            // A missing file is turned into an exception that the catch below maps to null, so
            // callers get null for a missing, unreadable or invalid file alike.
            if (File.Exists(path))
            {
               using (FileStream stream = new FileStream(path, FileMode.Open))
               {
                  profile = Load(stream);
               }
            }
            else
            {
               throw new FileNotFoundException(Utils.GetResourceString("FileNotExists"), path);
            }
         }
         catch (Exception)
         {
            profile = null;
         }

         return profile;
      }

      /// <summary>
      /// Loads the <see cref="Profile"/> object from <b>stream</b> using <see cref="XmlSerializer"/>
      /// </summary>
      public static Profile Load(Stream stream)
      {
         // A null stream yields a fresh profile with a new Id rather than null.
         if(stream == null)
         {
            return new Profile();
         }
         else
         {
            stream.Seek(0, SeekOrigin.Begin);
            Profile profile;

            try
            {
               // The signature is checked before any deserialization; if the check or the reading
               // throws, the catch below returns null.
               Utils.CheckXmlSignature(stream);
               XmlSerializer serializer = Utils.GetXmlSerializer(typeof(Profile));
               profile = (Profile)serializer.Deserialize(stream);
               // Older files without logotypes receive the default logotypes.
               if(profile != null && profile.Logotypes == null)
               {
                  profile.Logotypes = Logotypes.DefaultLogotypes;
               }
            }
            catch(Exception ex)
            {
               // The failure is reported through the internal exception report and the caller gets
               // null.
               profile = null;
               Utils.SendInternalExceptionReport(Utils.GetExceptionReport(ex));
            }

            if (profile != null)
            {
               // Migrations run only on a loaded profile and fill in settings that older files
               // lack.
               UpdateReportPreferencesInOldProfile(profile);
               UpdateKTableSourceInOldProfile(profile);
            }

            return profile;
         }
      }
      
      public static string GetPathToProjects()
      {
         string path = null;

         try
         {
            // The pattern has one ? for each character of a hyphenated GUID (8-4-4-4-12), the
            // shape of the names Save produces, so other XML files in the folder are ignored.
            string[] files = Directory.GetFiles(Paths.ProfilesPath, "????????-????-????-????-????????????.xml");

            foreach (string item in files)
            {
               Profile profile = Load(item);

               // Takes the first file, in the order GetFiles returns, that loads and whose user is
               // the default user by name and alias, ignoring case, and that has a projects path;
               // files that fail to load give null and are skipped.
               if (profile != null && profile.User != null && profile.User.Name != null && profile.User.Alias != null &&
                  profile.Options != null && profile.Options.Paths != null && profile.Options.Paths.ProjectsPath != null &&
                  _defaultUserName.Equals(profile.User.Name, _oic) && _defaultUserAlias.Equals(profile.User.Alias, _oic))
               {
                  path = profile.Options.Paths.ProjectsPath;
                  break;
               }
            }
         }
         catch (Exception)
         { }

         // Any exception while scanning is swallowed, and with no match the path falls back to
         // Valvestar\Projects under the user's Personal folder.
         return path ?? Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"Valvestar\Projects");
      }

      public static bool PresetProfileExists(string name)
      {
         // This checks the profiles folder on disk, not the embedded resources that
         // CopyPresetProfile reads.
         return File.Exists(Paths.ProfilesPath + "\\" + name);
      }

      public static void CopyPresetProfile(string name, string pathToProjects)
      {
         // The embedded resource name is the fixed PresetProfiles namespace prefix followed by the
         // given name.
         using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(
            "Pelvirel.Valvestar.Core.Profiles.PresetProfiles." + name))
         {
            // An unknown preset name leaves nothing written and raises no error.
            if (stream == null)
            {
               return;
            }

            XmlSerializer serializer = Utils.GetXmlSerializer(typeof(Profile));
            Profile profile = (Profile)serializer.Deserialize(stream);
            // The preset's own projects path is replaced by the given one before saving.
            profile.Options.Paths.ProjectsPath = pathToProjects;
            Directory.CreateDirectory(pathToProjects); // made by the installer on Windows; reports and projects are saved there
            // The profile is saved under the Id stored in the embedded preset, so copying the same
            // preset again overwrites the same file.
            profile.Save();
         }
      }

      public static void UpdateKTableSourceInOldProfile(Profile p)
      {
         if(p == null || p.Configuration == null || p.Options.DefaultSizingType == null)
         {
            return;
         }
         // The predefined flag makes this migration run once per profile; once set, the chosen
         // KTable source is kept.
         if(p.Configuration.IsKTableSourcePredefined)
         {
            return;
         }

         // If SizingInfo resolves to the ISO4126Sizing type the source becomes ISO4126; a name
         // that resolves to any other type, or to none, so that Type.GetType gives null, selects
         // IAPWS_IF97.
         p.Configuration.KTableSource = (typeof (ISO4126Sizing) == Type.GetType(p.Options.SizingInfo))
                                           ? KTable.ISO4126
                                           : KTable.IAPWS_IF97;
         p.Configuration.IsKTableSourcePredefined = true;
      }

      public static void UpdateReportPreferencesInOldProfile(Profile p)
      {
         // Reads the field, not the property: a profile without stored preferences stays null and
         // later gets the full defaults from the getter.
         if(p._reportPreferences == null)
            return;

         // Keys missing from a stored dictionary are added as false, not with the getter's
         // defaults. Example: a file listing only Detail ends up with the other 29 keys present
         // and set to false.
         if (!p._reportPreferences.ContainsKey("_SizingMedium"))
            p._reportPreferences.Add("_SizingMedium", false);

         if (!p._reportPreferences.ContainsKey("_SizingServiceCondition"))
            p._reportPreferences.Add("_SizingServiceCondition", false);

         if (!p._reportPreferences.ContainsKey("_SizingCalculationResult"))
            p._reportPreferences.Add("_SizingCalculationResult", false);

         if (!p._reportPreferences.ContainsKey("_Valves"))
            p._reportPreferences.Add("_Valves", false);

         if (!p._reportPreferences.ContainsKey("_ValveGeneral"))
            p._reportPreferences.Add("_ValveGeneral", false);

         if (!p._reportPreferences.ContainsKey("_InletConnection"))
            p._reportPreferences.Add("_InletConnection", false);

         if (!p._reportPreferences.ContainsKey("_OutletConnection"))
            p._reportPreferences.Add("_OutletConnection", false);

         if (!p._reportPreferences.ContainsKey("_Dimensions"))
            p._reportPreferences.Add("_Dimensions", false);

         if (!p._reportPreferences.ContainsKey("_LiftRestriction"))
            p._reportPreferences.Add("_LiftRestriction", false);

         if (!p._reportPreferences.ContainsKey("_ValveCalculation"))
            p._reportPreferences.Add("_ValveCalculation", false);

         if (!p._reportPreferences.ContainsKey("_Accessories"))
            p._reportPreferences.Add("_Accessories", false);

         if (!p._reportPreferences.ContainsKey("_ProcessData21"))
            p._reportPreferences.Add("_ProcessData21", false);

         if (!p._reportPreferences.ContainsKey("Detail"))
            p._reportPreferences.Add("Detail", false);

         if (!p._reportPreferences.ContainsKey("Firecase"))
            p._reportPreferences.Add("Firecase", false);

         if (!p._reportPreferences.ContainsKey("InitialSizing"))
            p._reportPreferences.Add("InitialSizing", false);

         if (!p._reportPreferences.ContainsKey("InletPipe"))
            p._reportPreferences.Add("InletPipe", false);

         if (!p._reportPreferences.ContainsKey("InletPipeComponents"))
            p._reportPreferences.Add("InletPipeComponents", false);

         if (!p._reportPreferences.ContainsKey("OutletPipe"))
            p._reportPreferences.Add("OutletPipe", false);

         if (!p._reportPreferences.ContainsKey("OutletPipeComponents"))
            p._reportPreferences.Add("OutletPipeComponents", false);

         if (!p._reportPreferences.ContainsKey("Inspections"))
            p._reportPreferences.Add("Inspections", false);

         if (!p._reportPreferences.ContainsKey("MaterialCertificates"))
            p._reportPreferences.Add("MaterialCertificates", false);

         if (!p._reportPreferences.ContainsKey("PartList"))
            p._reportPreferences.Add("PartList", false);

         if (!p._reportPreferences.ContainsKey("SpareParts"))
            p._reportPreferences.Add("SpareParts", false);

         if (!p._reportPreferences.ContainsKey("Messages"))
            p._reportPreferences.Add("Messages", false);

         if (!p._reportPreferences.ContainsKey("Comments"))
            p._reportPreferences.Add("Comments", false);

         if (!p._reportPreferences.ContainsKey("ColoredDrawing"))
            p._reportPreferences.Add("ColoredDrawing", false);

         if (!p._reportPreferences.ContainsKey("StandardDrawing"))
            p._reportPreferences.Add("StandardDrawing", false);

         if (!p._reportPreferences.ContainsKey("NameplateASME"))
            p._reportPreferences.Add("NameplateASME", false);

         if (!p._reportPreferences.ContainsKey("NameplateDIN"))
            p._reportPreferences.Add("NameplateDIN", false);

         if (!p._reportPreferences.ContainsKey("NameplateWorld"))
            p._reportPreferences.Add("NameplateWorld", false);
      }

      /// <summary>
      /// Resets this Profile to default settings
      /// </summary>
      public virtual void Reset()
      {
         this.Company = CompanyInfo.DefaultCompany;
         this.User = UserInfo.DefaultUser;
         // These static properties supply the defaults, after which the sizing type is set on
         // whichever Options object was assigned here.
         this.Options = Profiles.Options.DefaultOptions;
         this.Configuration = Configuration.DefaultConfiguration;
         this.Logotypes = Logotypes.DefaultLogotypes;

         // Set default valve type
         this.Options.SizingInfo = Utils.GetTypeId(typeof(ISO4126Sizing));
      }

      /// <summary>
      /// Deletes the profile file
      /// </summary>
      public virtual void Delete()
      {
         // Deletes only the file at the Id-based path Save uses; an absent file is not an error.
         string path = Path.Combine(Paths.ProfilesPath, this.ProfileInfo.Id + ".xml");
         if (File.Exists(path))
         {
            File.Delete(path);
         }
      }

      public string[] GetSelectedInspections()
      {
         // Goes through the lazy getter, so a profile with no stored option codes still yields a
         // non-null OptionCodes.
         return this.InspectionsCertificatesPreferences.Inspections.GetSelectedCodes();
      }

      public string[] GetSelectedMaterialCertificates()
      {
         return this.InspectionsCertificatesPreferences.Certificates.GetSelectedCodes();
      }

      #endregion
   }

   #endregion
}
