using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// BaseWizardWelcomePage class.
  /// </summary>
  public partial class BaseWizardWelcomePage : BaseWizardPage, IWizardWelcomePage
  {
    #region Constructor
    
    /// <summary>
    /// Constructor. Creates instance of <see cref="BaseWizardWelcomePage"/>.
    /// </summary>
    public BaseWizardWelcomePage()
    {
        // Must run first so the watermark panels and the don't-show-again check box exist before
        // derived pages touch them.
        InitializeComponent();
    }

    #endregion Constructor
  }
}
