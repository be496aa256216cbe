using System;
using System.Collections;
using System.Diagnostics;

namespace Pelvirel.Valvestar.UI.Wizard
{
	/// <summary>
	/// Public Class BaseWizardTransition : IWizardTransition.
  /// </summary>
	public class BaseWizardTransition : IWizardTransition 
	{
		#region Fields...

		protected Hashtable Transitions;

    #endregion Fields

    #region Constructors

		/// <summary>
		/// Public Constructor - Creates an instance of BaseWizardTransition.
		/// </summary>
		public BaseWizardTransition ()
		{
			Transitions = new Hashtable ();
    } // public BaseWizardTransition ()

    #endregion Constructors

    #region Public Properties

    /// <summary>
    /// Gets or sets the <see cref="System.String"/> with the specified src step id.
    /// </summary>
    /// <value>
    /// If write - target wizard step identifier.
    /// If read - result wizard step identifier or null if no records "srcStepId <=> commandID"
    /// </value>
    public string this [string srcStepId, string commandId] 
    {
      [DebuggerStepThrough()]
      get 
      {
        // Transitions maps source step id to a nested table keyed by command id, which holds the
        // target step id.
        object o1 = Transitions [srcStepId];
        Hashtable srcStepTable;

        #region if (o1 != null && o1 is Hashtable)...

        // If the source step is unknown, o1 stays null and the getter returns null.
        if (o1 != null && o1 is Hashtable)
        {
          srcStepTable = (Hashtable) o1;
          o1 = srcStepTable [commandId];
        }

        #endregion

        // A stored value that is not a string also reads back as null.
        string result = o1 as string;

        return result;
      }
      [DebuggerStepThrough()]
      set 
      {
        Hashtable srcStepTable;

        #region if (Transitions.Contains (srcStepId))...else...

        // Reuses the existing nested table; if the entry holds something other than a Hashtable,
        // the later Contains call throws.
        if (Transitions.Contains (srcStepId))
        {
          object o1 = Transitions [srcStepId];
          srcStepTable = o1 as Hashtable;
        }
        else
        {
          srcStepTable = new Hashtable ();
          Transitions.Add (srcStepId, srcStepTable);
        }

        #endregion

        // Removing first turns Add into an overwrite, so setting the same pair twice keeps only
        // the last target.
        if (srcStepTable.Contains (commandId))
          srcStepTable.Remove (commandId);

        srcStepTable.Add (commandId, value); 
      }
    } // public string this [string srcStepId, string commandId] 

    #endregion Public Properties
  }
}
