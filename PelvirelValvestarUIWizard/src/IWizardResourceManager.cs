using System.Resources;

namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// Интерфейс обработки ресурсов Мастера
  /// </summary>
  public interface IWizardResourceManager
	{
		#region public methods...

    /// <summary>
    /// Append resource manager to application resources enumeration
    /// </summary>
    /// <param name="additionalManager">Additional resource manager to be populated. last adde is alwys first</param>
    void AddResourceManager(ResourceManager additionalManager);

		/// <summary>
		/// Gets the object.
		/// </summary>
		/// <param name="resourceName">Name of the resource.</param>
		/// <returns>The first resource found, or null.</returns>
		object GetObject(string resourceName);
    #endregion
  }
}
