/*
 * Keeps at most one command handler per source page id and dispatches commands to it. It reports
 * whether a handler existed, so the caller can fall back to default navigation.
 */
using System.Collections;
using System.Diagnostics;

namespace Pelvirel.Valvestar.UI.Wizard
{
    public delegate void WizardPageCommandHandlerDelegate(IWizardHost sender, string sourceId, string commandId,
                                                           object data);

    public class BaseWizardPageCommandHandlers
    {
        protected Hashtable commandHandlersTable;

        /// <summary>
        /// A missing id or a stored null reads back as null. Setting an id that already exists
        /// replaces its handler, so repeated AddHandler calls keep only the last one. A null id
        /// makes Hashtable throw.
        /// </summary>
        protected WizardPageCommandHandlerDelegate this[string sourceId]
        {
            [DebuggerStepThrough]
            get
            {
                object h = commandHandlersTable[sourceId];
                if (h == null)
                {
                    return null;
                }
                return (WizardPageCommandHandlerDelegate) h;
            }
            [DebuggerStepThrough]
            set
            {
                if (commandHandlersTable.Contains(sourceId))
                {
                    commandHandlersTable.Remove(sourceId);
                }
                commandHandlersTable.Add(sourceId, value);
            }
        }

        public BaseWizardPageCommandHandlers()
        {
            commandHandlersTable = new Hashtable();
        }

        public void AddHandler(string sourceId, WizardPageCommandHandlerDelegate handler)
        {
            this[sourceId] = handler;
        }

        /// <summary>
        /// Returns true once the handler has run; false means nothing was registered for sourceId
        /// and no call was made.
        /// </summary>
        public bool DoCommand(IWizardHost sender, string sourceId, string commandId, object data)
        {
            WizardPageCommandHandlerDelegate h = this[sourceId];
            if (h != null)
            {
                h(sender, sourceId, commandId, data);
                return true;
            }
            return false;
        }
    }
}
