using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// Public Class WizardAction.
  /// </summary>
  public class WizardAction
  {
    /// <summary>
    /// Wizard actions name
    /// </summary>
    protected string actionNameInternal;
    /// <summary>
    /// Wizard action enable property value
    /// </summary>
    protected bool enabledInternal;

    /// <summary>
    /// Backing delegates for the custom event accessors below, which lock on the instance while
    /// adding and removing.
    /// </summary>
    private System.EventHandler<WizardBeforeActionEventArgs> beforeAction;
    private System.EventHandler<WizardDoActionEventArgs> doAction;
    private System.EventHandler enabledChanged;

    #region Constructors...

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="actionName">Wizard action name</param>
    /// <param name="enabled">Wizard action enabled</param>
    public WizardAction (string actionName, bool enabled)
    {
      actionNameInternal = actionName;
      enabledInternal = enabled;

      beforeAction = null;
      doAction = null;
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="actionName">Wizard action name</param>
    public WizardAction (string actionName) : this (actionName, true)
    {
    }
    #endregion

    #region Events...

    /// <summary>
    /// Выполним перед выполнением действия
    /// </summary>
    public event System.EventHandler<WizardBeforeActionEventArgs> BeforeAction
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add { beforeAction += value; }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { beforeAction -= value; }
    }

    /// <summary>
    /// Performs action
    /// </summary>
    public event System.EventHandler<WizardDoActionEventArgs> DoAction
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add { doAction += value; }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { doAction -= value; }
    }

    /// <summary>
    /// Fires when enabled property changed
    /// </summary>
    public event System.EventHandler EnabledChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add { enabledChanged += value; }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { enabledChanged -= value; }
    }
    #endregion

    #region Properties...

    /// <summary>
    /// Is wizard action enabled or not
    /// </summary>
    public bool Enabled
    {
      [DebuggerStepThrough()] get { return enabledInternal; }
      [DebuggerStepThrough()]
      set
      {
        #region if (enabledInternal != value)...

        // EnabledChanged fires only on a real change; assigning the current value raises nothing.
        if (enabledInternal != value)
        {
          enabledInternal = value;
          OnEnabledChanged();
        }
        else
          enabledInternal = value;

        #endregion
      }
    }

    /// <summary>
    /// Wizard action name
    /// </summary>
    public string ActionName
    {
      [DebuggerStepThrough()] get { return actionNameInternal; }
    }
    #endregion

    #region Protected methods

    /// <summary>
    /// Instance <see cref="EnabledChanged"/> event to signal the enable
    /// property has been changed.
    /// </summary>
    protected void OnEnabledChanged ()
    {
      #region if (enabledChanged != null)...

      if (enabledChanged != null)
        enabledChanged (this, EventArgs.Empty);

      #endregion 
    }
    #endregion

    #region Public methods...

    /// <summary>
    /// Execute wizard action
    /// </summary>
    /// <param name="sender">Caller object</param>
    /// <param name="wizardData">Current wizard data</param>
    /// <returns>true if action completed succesfuly or no actions for execution</returns>
    public bool Execute(object sender, IWizardData wizardData)
    {
      bool result = true;

      #region if (enabledInternal)...

      // A disabled action skips all hooks and counts as success, so Execute returns true.
      if (enabledInternal)
      {
        WizardBeforeActionEventArgs wizardBeforeActionEventArgs = new WizardBeforeActionEventArgs (wizardData);
        wizardBeforeActionEventArgs.Cancel = false;

        #region if (beforeAction != null)...

        // Handlers are called one by one, not as a multicast call, so the first handler that sets
        // Cancel stops the ones after it.
        if (this.beforeAction != null)
          #region foreach (Delegate item in beforeAction.GetInvocationList())...
          foreach (Delegate item in beforeAction.GetInvocationList())
          {
            ((System.EventHandler<WizardBeforeActionEventArgs>) item) (sender, wizardBeforeActionEventArgs);

            if (wizardBeforeActionEventArgs.Cancel)
              break;
          }
          #endregion foreach (Delegate item in beforeAction.GetInvocationList())...
        #endregion

        #region if (!wizardBeforeActionEventArgs.Cancel && doAction != null)...

        // The main action runs only if no pre-action hook cancelled; with no DoAction subscribers
        // the result still reflects the hooks alone.
        if (!wizardBeforeActionEventArgs.Cancel && this.doAction != null)
          this.doAction(sender, new WizardDoActionEventArgs (wizardData));
        #endregion

        // False means a pre-action hook cancelled, not that the action itself failed; exceptions
        // from handlers propagate to the caller.
        result = !wizardBeforeActionEventArgs.Cancel;
      }
      #endregion

      return result;
    } // public bool Execute(object sender, IWizardData wizardData)

    /// <summary>
    /// Execute action and gets some data back
    /// </summary>
    /// <param name="actionName">Action name</param>
    /// <param name="actions">Action collection</param>
    /// <param name="sender">Command sender</param>
    /// <param name="wizardData">Wizard data</param>
    /// <returns>Action execute result</returns>
    public static bool ExecuteAction(string actionName, Hashtable actions, object sender, IWizardData wizardData)
    {
      WizardAction wizardAction = FindAction(actionName, actions);
      bool result = true;

      #region if (wizardAction != null && wizardAction.Enabled)...

      // An unknown name or a disabled action counts as success, so callers can proceed when no
      // action is registered.
      if (wizardAction != null && wizardAction.Enabled)
      {
        result = wizardAction.Execute(sender, wizardData);
      }
      #endregion

      return result;
    } // public static bool ExecuteAction(string actionName, Hashtable actions, object sender, IWizardData wizardData)

    /// <summary>
    /// Find a wizard action
    /// </summary>
    /// <param name="actionName">Action name to be found</param>
    /// <param name="actions">Hash table of actions</param>
    /// <returns>Found action if any, otherwise - null</returns>
    public static WizardAction FindAction(string actionName, Hashtable actions)
    {
      // Hashtable returns null for a missing key; a null actions table throws here. Entries that
      // are not WizardAction are treated as absent.
      object o = actions [actionName];

      if (o != null && o is WizardAction)
      {
        WizardAction result = (WizardAction) o;
        return result;
      }

      return null;
    } // public static WizardAction FindAction(string actionName, Hashtable actions)

    #endregion
  } // public class WizardAction

  #region Event Args
  /// <summary>
  /// Событие о необходимости выполнения действия перед выполнением действия.
  /// В случае отказа от выполнения - установить Cancel в true
  /// </summary>
  public class WizardBeforeActionEventArgs :  System.ComponentModel.CancelEventArgs
  {
    /// <summary>
    /// Данные Мастера
    /// </summary>
    public IWizardData WizardData;
    #region Constructor

    /// <summary>
    /// Конструктор события
    /// </summary>
    /// <param name="wizardData">Данные Мастера</param>
    public WizardBeforeActionEventArgs(IWizardData wizardData)
    {
      this.WizardData = wizardData;
    }
    #endregion
  } // public class WizardBeforeActionEventArgs

  /// <summary>
  /// Выполним действие.
  /// </summary>
  public class WizardDoActionEventArgs :  System.EventArgs
  {
    /// <summary>
    /// Данные Мастера
    /// </summary>
    public IWizardData WizardData;
    #region Constructor

    /// <summary>
    /// Конструктор события
    /// </summary>
    /// <param name="wizardData">Данные Мастера</param>
    public WizardDoActionEventArgs(IWizardData wizardData)
    {
      this.WizardData = wizardData;
    }
    #endregion
  } // public class WizardDoActionEventArgs
  #endregion
}
