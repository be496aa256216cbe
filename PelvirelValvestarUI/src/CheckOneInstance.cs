using System;
using System.IO;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Keeps the program to one instance per user: the first instance holds a lock on a file in
    /// the user's application-data folder until it is disposed. A byte-range lock is used because
    /// it holds between processes on Windows and under Mono alike.
    /// </summary>
    public sealed class CheckOneInstance : IDisposable
    {
        private FileStream _lockFile;

        /// <summary>
        /// True when another instance of this user holds the lock. When notifyUser is set, the
        /// user is told so before this instance ends.
        /// </summary>
        public bool IsInstanceExist(bool notifyUser)
        {
            if (_lockFile != null)
                return false;

            // The profiles folder is made on the way; the lock lies beside it, as every file in
            // that folder is read as a profile.
            string folder = Path.GetDirectoryName(Paths.ProfilesPath);
            FileStream file = new FileStream(Path.Combine(folder, "Valvestar.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

            try
            {
                file.Lock(0, 1);
            }
            catch (IOException)
            {
                file.Dispose();

                if (notifyUser)
                    MessageBox.Show(Core.Utils.GetResourceString("CheckOneInstance.AlreadyRunning"), Core.Utils.GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);

                return true;
            }

            _lockFile = file;
            return false;
        }

        public void Dispose()
        {
            if (_lockFile == null)
                return;

            _lockFile.Unlock(0, 1);
            _lockFile.Dispose();
            _lockFile = null;
        }
    }
}
