/*
 * Holds a message text and its criticality, set once in the constructor and read-only afterwards;
 * ReportUtils.GetMessageItems creates these, errors before warnings.
 */
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Reports.Utils
{
    /// <summary>
    /// One warning or error line of a report.
    /// </summary>
    public class MessageItem
    {
        private readonly string _message;
        private readonly StateCriticality _criticality;

        /// <summary>
        /// Stores the arguments unchecked; a null message is kept as given.
        /// </summary>
        public MessageItem(string message, StateCriticality criticality)
        {
            _message = message;
            _criticality = criticality;
        }

        public string Message
        {
            get { return _message; }
        }

        public StateCriticality Criticality
        {
            get { return _criticality; }
        }
    }
}
