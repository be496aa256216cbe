namespace Pelvirel.Valvestar.UI.Wizard
{
	/// <summary>
  /// <para>This namespace contains the building blocks of a step-by-step wizard:
  /// page contracts, the welcome page, step transitions, wizard actions and
  /// resource lookup.</para>
	/// </summary>
	public class NamespaceDoc
	{
		/// <summary>
		/// The Contructor Class NamespaceDoc.
		/// </summary>
		public NamespaceDoc ()
		{
		}
	} // End NamespaceDoc
} 
