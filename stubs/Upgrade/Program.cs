// Stand-in for Upgrade.exe, the updater that FormMain.CheckForUpdates starts as
// "Upgrade.exe <version> <kind> <lcid>". Its update server cannot be had here, so it records
// the check in the updates file (first line the date, read back by IsItTimeToAutomaticUpdate)
// and, for a manual check, tells the user that no update server is reachable.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Profiles;

namespace Upgrade
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // Started as "<program folder>\Upgrade.exe", Mono takes the folder above as the
            // application base; the program's assemblies are loaded from the folder of this file.
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
            AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e)
            {
                string file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            Check(args);
        }

        // Kept out of Main, so the program's assemblies are loaded only once the handler is set.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Check(string[] args)
        {
            // args: version, update kind, LCID of the program's culture (the message is in English only).
            string version = args[0];
            UpdateKinds kind = (UpdateKinds)Enum.Parse(typeof(UpdateKinds), args[1]);

            using (StreamWriter writer = Paths.CreateUpdateFile())
                writer.WriteLine(DateTime.Now.ToString(CultureInfo.InvariantCulture));

            if (kind == UpdateKinds.Manual)
                MessageBox.Show("No update server is reachable. Valvestar " + version + " stays as it is.",
                                "Valvestar update", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
