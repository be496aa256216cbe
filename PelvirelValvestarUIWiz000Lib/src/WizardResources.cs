/*
 * Loads the dialog button images from the assembly's embedded WizardResources resource through one
 * ResourceManager, which is created on first use and kept for later calls.
 */
using System.Drawing;
using System.Resources;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Typed access to WizardResources.resx: the images of the dialog buttons.
	/// </summary>
	internal static class WizardResources
	{
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("Pelvirel.Valvestar.UI.Wiz000Lib.WizardResources", typeof(WizardResources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static Bitmap ApplyImage
		{
			// GetObject gives null for a missing name, and the cast then passes that null through.
			get { return (Bitmap)ResourceManager.GetObject("ApplyImage"); }
		}

		internal static Bitmap CancelImage
		{
			get { return (Bitmap)ResourceManager.GetObject("CancelImage"); }
		}
	}
}
