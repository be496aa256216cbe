using System.Collections;
using System.Resources;

namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// Public Class BaseWizardResourceManager : IWizardResourceManager.
  /// </summary>
  public class BaseWizardResourceManager : IWizardResourceManager
  {
    #region Fields

    private ArrayList _resManagersArray;

    #endregion

    #region Constructors

    /// <summary>
    /// Public initializing constructor.
    /// </summary>
    public BaseWizardResourceManager ()
    {
      _resManagersArray = new ArrayList ();
    }

    #endregion Constructors

    /// <summary>
    /// Appends a resource manager to the lookup list. The last added manager is searched first.
    /// </summary>
    /// <param name="additionalManager">The additional manager.</param>
    public void AddResourceManager (ResourceManager additionalManager)
    {
      // Null managers are silently ignored, so the list never holds a null entry from this method.
      if (additionalManager != null)
        _resManagersArray.Add (additionalManager);
    }

    /// <summary>
    /// Gets the object.
    /// </summary>
    /// <param name="resourceName">Name of the resource.</param>
    /// <returns>The first resource found, or null.</returns>
    public virtual object GetObject (string resourceName) 
    {
      object result = null;

      // Walks from the last added manager back to the first, so a later manager overrides an
      // earlier one for the same name.
      for (int cntr = (_resManagersArray.Count - 1); cntr >= 0; cntr--)
      {
        ResourceManager resManager = (ResourceManager) _resManagersArray [cntr];

        if (resManager != null)
        {
          // A manager that throws for this name (missing resource file or culture) is treated as
          // not having it, and the search continues with earlier managers.
          try
          {
            result = resManager.GetObject (resourceName);
          }
          catch
          {
            result = null;
          }

          // Stops at the first non-null result; with no managers registered the method returns
          // null.
          if (result != null)
            break;
        } // if (resManager != null)
      } // for (cntr = (_resManagersArray.Count - 1); cntr >= 0; cntr--)

      return result;
    } // public virtual object GetObject (string resourceName) 
  }
}
