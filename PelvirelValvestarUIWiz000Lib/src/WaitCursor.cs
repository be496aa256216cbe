using System;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Shows the wait cursor for the life of a using block and restores the previous cursor when
    /// disposed.
    /// </summary>
    public sealed class WaitCursor : IDisposable
    {
        private readonly Cursor _previousCursor;

        public WaitCursor()
        {
            _previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = _previousCursor;
        }
    }
}
