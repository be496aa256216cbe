using Pelvirel.Valvestar;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;


namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Setters come in pairs. Per the notes below, the NotNotify variants are for loads such as
	/// reading XML, and the plain ones for changes made through PropertyEditorBase.Value.
	/// </summary>
	internal interface IPEControl
	{
		//------------------------------------------------------------------------------


		void SetReadOnly(bool readOnly);

		//------------------------------------------------------------------------------

		//Set value with change of control value
		//This method called from property PropertyEditorBase.Value
		void SetValue(double value, string unit);

		//------------------------------------------------------------------------------

		//This method called, for example, after reading values from XML
		void SetValueNotNotify(double value, string unit);

		//------------------------------------------------------------------------------

		void SetEmpty();

		//------------------------------------------------------------------------------
		void SetEmptyNotNotify();
		
	} // interface
} // namespace
