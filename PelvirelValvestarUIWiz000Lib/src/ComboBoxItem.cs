/*
 * Pairs a display string with an arbitrary value for list controls, so the control shows the text
 * while the value travels with it.
 */
#region Imports
#endregion

namespace Pelvirel.Valvestar.UI.Wiz000Lib {
	public class ComboBoxItem {
		#region Fields
		private string _presentation;
		private object _value;
		#endregion

		#region Constructor
		public ComboBoxItem(string presentation, object value) {
			_presentation = presentation;
			_value= value;
		}

		#endregion

		#region Overriden methods
		public override string ToString() {
			return _presentation;
		}

		public override int GetHashCode() {
			// The value's text form is appended to the presentation, so ("Steel", 3) hashes
			// "Steel3"; a null value adds nothing.
			int h1 = (_presentation + _value).GetHashCode();
			return h1;
		}

		#endregion

	}
}
