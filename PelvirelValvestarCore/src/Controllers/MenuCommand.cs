using System.Windows.Forms;

namespace Pelvirel.Valvestar.Core.Controllers
{
#if false // repeat of CommandHandler in Delegates.cs, which is the one in the build
    /// <summary>
    /// Command delegate definition
    /// </summary>
    public delegate void CommandHandler();
#endif

    /// <summary>
    /// Command model
    /// </summary>
    public class MenuCommand
    {
        #region Variables
        
        private CommandHandler _command;
		#endregion

        #region Constructor

        public MenuCommand(CommandHandler command)
        {
            _command = command;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Invoke the attached command
        /// </summary>
        public virtual void Execute()
        {
            // A null command makes Execute do nothing. Subclasses may override this to run
            // something else.
            if (_command != null) _command();
        }
        #endregion
    }
}
