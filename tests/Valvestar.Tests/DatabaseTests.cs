using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.DAL.Connections;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.DAL.Mediums;
using Pelvirel.Valvestar.Core.DAL.Steams;
using Pelvirel.Valvestar.Core.DAL.Types;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Web.Core.Profiles;
using Pelvirel.Valvestar.Web.Core.Projects;
using Pelvirel.Valvestar.Web.DAL;
using Xunit;

namespace Valvestar.Tests
{
    /// <summary>
    /// The program's DAL classes read the rows that the shipped SQL holds, through the Jet-dialect
    /// provider; each Jet construct of the given SQL (TOP n, IsNull, = True, Yes/No ordering, the
    /// (int) cast of COUNT) is on the path of one test. English UI culture, as the program sets it.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly CultureInfo _uiCulture = Thread.CurrentThread.CurrentUICulture;

        public DatabaseTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo((int)Language.English);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((int)Language.English);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            Thread.CurrentThread.CurrentUICulture = _uiCulture;
        }

        [Fact]
        public void CatalogueValvesAreRatedForAGasSizing()
        {
            Sizing sizing = Sizing.Create(typeof(AD2000A2Sizing), MediumType.Gas, Profile.CurrentProfile, UnitsByStandard.AD2000A2);
            Gas gas = (Gas)sizing.Medium;
            gas.Molarmass1 = new MolarMass(28.96, MolarMassUnit.kg_kmol);
            gas.k1 = new ItemWithoutUnit(1.4);
            gas.Z1 = new ItemWithoutUnit(1);
            sizing.ServiceCondition.SetPressure = new Pressure(10, PressureUnit.bar_g);
            sizing.ServiceCondition.Temperature = new Temperature(20, TemperatureUnit.C);
            sizing.ServiceCondition.RequiredMassFlow = new MassFlow(1000, MassFlowUnit.kg_h);

            ValveDataSet valves = Valves.GetValves((int)Language.English, sizing, Profile.CurrentProfile, -1, -1, -1, false);

            // Every catalogue valve has a gas coefficient, and Professional mode keeps the small ones.
            // 4411.4501 (d0 23 mm, alpha 0.77), critical flow at 11.013 bar a, psi = 0.48418:
            // qm = 23^2 pi / 4 x 0.48418 x 0.77 x 11.013 / (0.1791 sqrt(293.15 / 28.96)) = 2993.75 kg/h
            Assert.Equal(50, valves.Valve.Count);
            ValveDataSet.ValveRow valve = valves.Valve.FindByMATERIAL("4411.4501");
            Assert.Equal(2993.75, valve.CertifiedMassFlow, 2);
            Assert.Equal(199.38, valve.CapacityExceed, 2);
        }

        [Fact]
        public void TypeInfoHoldsTheValveTypesWithTheirBodies()
        {
            TypeInfoDataSet info = TypeInfo.GetTypeInfo((int)Language.English);

            Assert.Equal(new[] { "441", "459", "481", "526" }, info.ValveTypes.Cast<TypeInfoDataSet.ValveTypesRow>().Select(r => r.TYPE));
            Assert.Equal("441 Type 441 Full lift safety valve", info.ValveTypes.FindByTYPEID(1).TypeAndText);
            Assert.Equal(new[] { "1.0619 / SA 216 WCB", "1.4408 / SA 351 CF8M" },
                         info.Bodies.Cast<TypeInfoDataSet.BodiesRow>().Where(r => r.TYPEID == 2).Select(r => r.MATERIAL_FULL_NAME).OrderBy(s => s));
        }

        [Fact]
        public void FlangeTypesOfAnInletNameTheDefaultFlange()
        {
            // FLANGEINLET marks DN 25 PN40 (EN 1092-1, code 1) as the default of valve 4411.4501 (= True).
            DataSetConnections connections = new DataSetConnections();

            Connections.GetAvailableFlangeTypesInlet(connections, "4411.4501");

            Assert.Equal(new[] { 1, 2 }, connections.FlangeInletStandards.Cast<DataSetConnections.FlangeInletStandardsRow>().Select(r => r.CODE).OrderBy(c => c));
            Assert.All(connections.FlangeInletStandards.Cast<DataSetConnections.FlangeInletStandardsRow>(), r => Assert.Equal(1, r.CODE_DEFAULT));
        }

        [Fact]
        public void CleanServiceStandardsOfAnInletFollowTheDefaultRow()
        {
            // The default CSINLET row of valve 4814.4501 is a clamp (connection 4) on a DIN 11850 R2
            // pipe; ORDER BY ISDEFAULT ASC finds it first only with Yes stored as -1.
            DataSetConnections connections = new DataSetConnections();

            Connections.GetAvailableCleanStandardsInlet(connections, "4814.4501", -1);

            Assert.Equal(new[] { "DIN 11850 R2", "ISO 1127" }, connections.CleanInletStandards.Cast<DataSetConnections.CleanInletStandardsRow>().Select(r => r.PIPESTANDARD).OrderBy(s => s));
            Assert.All(connections.CleanInletStandards.Cast<DataSetConnections.CleanInletStandardsRow>(), r => Assert.Equal(4, r.CONTYPEID));
            Assert.All(connections.CleanInletStandards.Cast<DataSetConnections.CleanInletStandardsRow>(), r => Assert.Equal("DIN 11850 R2", r.PIPESTANDARD_DEFAULT));
        }

        [Fact]
        public void ThreadDnsOfAnInletCarryTheDefaultDn()
        {
            // SELECT TOP 1 ... finds the default DN 15 (G 1/2) of valve 4591.4501 with a G thread (code 1).
            DataSetConnections connections = new DataSetConnections();

            Connections.GetDNsForThreadInlet(connections, "4591.4501", 1, 25);

            DataSetConnections.DNsForThreadInletRow row = Assert.Single(connections.DNsForThreadInlet.Cast<DataSetConnections.DNsForThreadInletRow>());
            Assert.Equal(15, row.DN_DEFAULT);
            Assert.Equal("G 1/2", row.DNOUT_DEFAULT);
        }

        [Fact]
        public void PossibleInletConnectionsAreCounted()
        {
            // Six COUNT(1) queries, each result cast with (int).
            Assert.Equal(new List<ValveConnection> { ValveConnection.Flanged }, Connections.GetPossibleInletConnections("4411.4501"));
            Assert.Equal(new List<ValveConnection> { ValveConnection.CSClamped, ValveConnection.CSFlanged, ValveConnection.CSThreaded, ValveConnection.CSWelded },
                         Connections.GetPossibleInletConnections("4814.4501"));
        }

        [Fact]
        public void DesignationsHoldEveryOfferedLanguage()
        {
            Designations.Fill();
            DataSetDesignations.Symbol_DesignationDataTable designations = Designations.GetAllItems().Symbol_Designation;

            Assert.Equal("Projektreferenz", designations.FindByStandardIDIDLanguageID((int)Standard.AD2000A2, 2011, (int)Language.German).Designation);
            // Languages without a translation show the English text.
            Assert.Equal("Project reference", designations.FindByStandardIDIDLanguageID((int)Standard.AD2000A2, 2011, (int)Language.French).Designation);
        }

        [Fact]
        public void SuperheatedSteamIsentropicExponentIsInterpolated()
        {
            // Between the ISO 4126-7 rows 12 and 15 bar, 300 and 325 C:
            // k(12 bar) = (1.2965 + 1.2945) / 2 = 1.2955, k(15 bar) = (1.2955 + 1.2938) / 2 = 1.29465,
            // k(13.5 bar, 312.5 C) = (1.2955 + 1.29465) / 2 = 1.295075
            double k = SteamSourceISO4126.Getk(new Pressure(13.5, PressureUnit.bar_a), new Temperature(312.5, TemperatureUnit.C));

            Assert.Equal(1.295075, k, 6);
        }

        [Fact]
        public void FlangeValidityFollowsThePressureTemperatureRating()
        {
            // PN16, body 1.0619, 100 to 150 C: p = -0.016 t + 16.4, at 120 C 14.48 bar g.
            Temperature temperature = new Temperature(120, TemperatureUnit.C);

            Assert.True(FlangeGuide.IsFlangeValid(new Pressure(14.4, PressureUnit.bar_g), temperature, "PN16", 20));
            Assert.False(FlangeGuide.IsFlangeValid(new Pressure(14.6, PressureUnit.bar_g), temperature, "PN16", 20));
            Assert.False(FlangeGuide.IsFlangeValid(new Pressure(1, PressureUnit.bar_g), new Temperature(420, TemperatureUnit.C), "PN16", 20));
        }

        // What the program's app.config holds: the runner (-noappdomain) reads its own config, so the
        // provider goes into the table that a <DbProviderFactories> entry fills, and the connection
        // string into the setting that ConfigurationUtil reads. Then a web request with a session.
        private static void UseWebUserStore()
        {
            DataTable providers = (DataTable)typeof(DbProviderFactories).GetMethod("GetProviderTable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
            if (providers.Select("InvariantName = 'Jet.Sqlite'").Length == 0)
                providers.Rows.Add("Jet SQLite", "Jet dialect on SQLite", "Jet.Sqlite", "Jet.Sqlite.JetSqliteFactory, Jet.Sqlite");
            ConfigurationUtil.WebUserStore.ConnStrSettings = new ConnectionStringSettings(ConfigurationUtil.WebUserStore.ConnectionStringName,
                "Data Source=ValvestarWebUsers.db", "Jet.Sqlite");

            // The profile (and the configuration it reads) is set up before a web context exists, as in the program.
            Assert.NotNull(Profile.CurrentProfile);
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
        }

        [Fact]
        public void UserGasIsSavedToAndLoadedFromTheWebUserStore()
        {
            UseWebUserStore();
            HttpContext.Current.Session[WebUserProfile.CurrentWebUserProfileSessionKey] = new WebUserProfile("tester", "secret");
            try
            {
                UserGasEntity gas = new UserGasEntity(-1, "Test gas", "Test gas", "Tg", 30.5, 1.33, 0.98, false);

                UserGasEntity.Save(gas);

                // The first text id of an empty store: Iif(IsNull(MAX(TEXTID)), 100000, MAX(TEXTID)) + 1.
                Assert.Equal(100001, gas.TextId);
                UserGasEntity loaded = Assert.Single(UserGasEntity.GetAll());
                Assert.Equal(new object[] { 100001, "Test gas", "Tg", 30.5, 1.33, 0.98, false },
                             new object[] { loaded.TextId, loaded.TextName, loaded.Formula, loaded.MolarMass, loaded.K, loaded.Z, loaded.IsRefrigerant });
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void UserProfileAndProjectAreSavedToAndLoadedFromTheWebUserStore()
        {
            // Saving keeps the login in the web session; the rest needs no web context (Mono's
            // configuration fails under one that has no hosted site, so the serializer is made first).
            Pelvirel.Valvestar.Core.Utils.GetXmlSerializer(typeof(Profile));
            UseWebUserStore();
            WebUserProfile user = new WebUserProfile("planner", "secret");
            try
            {
                user.DefaultUILanguage = Language.German;
                user.Save();
            }
            finally
            {
                HttpContext.Current = null;
            }
            WebProject project = new WebProject(user.Id);
            project.ProjectData.Name = "Web project";
            project.Save();

            // From the store, the profile's signature checked.
            WebUserProfile loaded = WebUserProfile.Load("planner");
            Assert.NotSame(user, loaded);
            Assert.Equal(new object[] { user.Id, user.PasswordHash, Language.German },
                         new object[] { loaded.ProfileData.ProfileInfo.Id, loaded.PasswordHash, loaded.DefaultUILanguage });
            Assert.Equal(new[] { project.Id }, WebProjectGateway.FindAllProjectIDsByOwnerProfileID(loaded.Id));
            Assert.Equal("Web project", WebProject.Load(loaded.Id, project.Id).ProjectData.Name);
        }

        /// <summary>Hands out the web user store's connections and keeps them, so that a test can see their state.</summary>
        private sealed class KeptConnections : DbProviderFactory
        {
            private readonly DbProviderFactory _factory = DbProviderFactories.GetFactory("Jet.Sqlite");
            internal readonly List<DbConnection> Connections = new List<DbConnection>();
            public override DbConnection CreateConnection() { DbConnection c = _factory.CreateConnection(); Connections.Add(c); return c; }
            public override DbCommand CreateCommand() { return _factory.CreateCommand(); }
            public override DbParameter CreateParameter() { return _factory.CreateParameter(); }
        }

        [Fact]
        public void WebUserStoreConnectionIsClosedWhenAProjectInsertFails()
        {
            UseWebUserStore();
            HttpContext.Current = null;
            System.Reflection.FieldInfo field = typeof(ConfigurationUtil.WebUserStore).GetField("_providerFactory", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object factory = field.GetValue(null);
            KeptConnections kept = new KeptConnections();
            field.SetValue(null, kept);
            try
            {
                WebProjectGateway project = new WebProjectGateway { Id = Guid.NewGuid().ToString(), OwnerProfileId = "owner" };
                project.Insert();

                // The same project id again breaks the primary key.
                Assert.ThrowsAny<DbException>(() => project.Insert());
                Assert.Equal(2, kept.Connections.Count);
                Assert.All(kept.Connections, c => Assert.Equal(ConnectionState.Closed, c.State));
            }
            finally
            {
                field.SetValue(null, factory);
            }
        }

        [Fact]
        public void EditedTranslationIsSavedForItsOwnStandardOnly()
        {
            // Item 2011 stands under every standard; its Italian text is edited under EN ISO 4126 only.
            DataSetDesignations items = Designations.GetDesignationsItems((int)Language.English, (int)Language.Italian);
            DataSetDesignations.DesignationsRow row = items.Designations.FindByStandardIDIDLanguageID((int)Standard.ENISO4126, 2011, (int)Language.English);
            string text = row.DesignationInto;
            row.DesignationInto = "Riferimento progetto";
            try
            {
                Designations.UpdateDesignations(items);

                Assert.Equal("Riferimento progetto", Designations.GetDesignationText(Standard.ENISO4126, (int)Language.Italian, (DesignationNumbers)2011));
                Assert.Equal(text, Designations.GetDesignationText(Standard.AD2000A2, (int)Language.Italian, (DesignationNumbers)2011));
            }
            finally
            {
                items.AcceptChanges();
                row.DesignationInto = text;
                Designations.UpdateDesignations(items);
            }
        }
    }

    /// <summary>
    /// Every test of this assembly keeps its databases in a new temporary folder (Core.Utils makes
    /// them there from the shipped SQL): Mono's application-data folder follows XDG_CONFIG_HOME.
    /// </summary>
    internal static class TemporaryUserFolder
    {
        [ModuleInitializer]
        internal static void Use()
        {
            string folder = Path.Combine(Path.GetTempPath(), "valvestar-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            AppDomain.CurrentDomain.ProcessExit += delegate { Directory.Delete(folder, true); };
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>C# 9 module initializers on .NET Framework 4.8, which lacks the attribute.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
