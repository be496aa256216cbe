/*
 * Resolves, and creates where missing, the folders the application writes to. The projects folder
 * sits under the user's documents folder, and the profile, update and storage folders sit under
 * the application-data folder. Each path property creates missing directories as a side effect of
 * being read, so a read can throw on I/O or permission errors. The update-file helpers build on
 * UpdatesFileName, and OpenUpdateFile creates an empty file first when none exists.
 */
using System;
using System.IO;

namespace Pelvirel.Valvestar.Core.Profiles
{
    [Serializable]
    public sealed class Paths
    {
        private string _projectsPath;

        public string ProjectsPath
        {
            get { return _projectsPath; }
            set { _projectsPath = value; }
        }

        public static Paths DefaultPaths
        {
            get
            {
                var result = new Paths();

                // In a non-interactive process ProjectsPath stays null, so callers have to cope
                // with a missing path.
                if (Environment.UserInteractive)
                {
                    string projectsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    if (string.IsNullOrEmpty(projectsPath))
                    {
                        projectsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }

                    if (string.IsNullOrEmpty(projectsPath))
                    {
                        // Falls back to the system folder when no documents folder is available,
                        // and throws only when that is empty too.
                        projectsPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
                    }

                    if (string.IsNullOrEmpty(projectsPath))
                    {
                        throw new ArgumentException("Incorrect project path.");
                    }


                    // Produces <base>/<application folder>/Projects. The Exists checks only skip
                    // calls that are not needed.
                    projectsPath = Path.Combine(projectsPath, "Valvestar");
                    if (!Directory.Exists(projectsPath))
                    {
                        Directory.CreateDirectory(projectsPath);
                    }

                    projectsPath = Path.Combine(projectsPath, "Projects");
                    if (!Directory.Exists(projectsPath))
                    {
                        Directory.CreateDirectory(projectsPath);
                    }

                    result.ProjectsPath = projectsPath;
                }

                return result;
            }
        }

        /// <summary>
        /// Each read creates the folders again if they were deleted in the meantime.
        /// </summary>
        public static string ProfilesPath
        {
            get
            {
                string h =
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                 "Valvestar");
                if (!Directory.Exists(h))
                {
                    Directory.CreateDirectory(h);
                }

                h = Path.Combine(h, "Profiles");

                if (!Directory.Exists(h))
                {
                    Directory.CreateDirectory(h);
                }

                return h;
            }
        }

        public static string UpdatesPath
        {
            get
            {
                string h =
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                 "Valvestar");
                if (!Directory.Exists(h))
                {
                    Directory.CreateDirectory(h);
                }

                h = Path.Combine(h, "Updates");

                if (!Directory.Exists(h))
                {
                    Directory.CreateDirectory(h);
                }

                return h;
            }
        }

        public static string UpdatesFileName
        {
            get
            {
                string result = Path.Combine(UpdatesPath, "Valvestar.upd");
                return result;
            }
        }

        /// <summary>
        /// File.CreateText truncates an existing update file. The caller owns the returned writer
        /// and must dispose it.
        /// </summary>
        public static StreamWriter CreateUpdateFile()
        {
            string f = UpdatesFileName;
            var result = File.CreateText(f);
            return result;
        }

        public static StreamReader OpenUpdateFile()
        {
            string f = UpdatesFileName;
            if (!File.Exists(f))
            {
                // The empty writer is disposed at once, so its handle is released before
                // File.OpenText opens the file for reading. The caller owns the returned reader.
                using (CreateUpdateFile())
                {
                }
            }

            var result = File.OpenText(f);
            return result;
        }

        public static string IsolatedStoragePath
        {
            get
            {
                string h =
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                 "Valvestar");
                if (!Directory.Exists(h))
                {
                    Directory.CreateDirectory(h);
                }

                h = Path.Combine(h, "Storage");

                if (!Directory.Exists(h))
                {
                    Directory.CreateDirectory(h);
                }

                return h;
            }
        }
    }
}
