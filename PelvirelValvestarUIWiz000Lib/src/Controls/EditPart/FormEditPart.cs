/*
 * A dialog that edits one Part in a grid of prompt and value rows. BindData copies the part's
 * fields into the value cells and reruns the certificate-code check; the OK click writes the cells
 * back into that same Part object, so the caller's part changes in place. Only the OK handler
 * writes to the part. Resizing the grid or either column refits the columns through
 * Utils.ResizeGridColumns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using static Pelvirel.Valvestar.Core.Valves.Components;

namespace Pelvirel.Valvestar.UI.Wiz000Lib.Controls.EditPart {
	public partial class FormEditPart : Form {
		/// <summary>
		/// Part set by BindData; when it is null, the OK click writes nothing.
		/// </summary>
		private Part _part;

		public FormEditPart() {
			// Runs before InitializeComponent, which creates the Xceed grid and validation
			// objects.
			Utils.RegisterXceedComponents();
			InitializeComponent();
			LocalizeItems();
			// Fits the columns once at construction, with no Resize event involved.
			grid_Resize(this, EventArgs.Empty);
		}

		void LocalizeItems() {
			Text = Core.Utils.GetResourceString("Wizard.ValvePartDialog.Caption");
			buttonOk.Text = Core.Utils.GetResourceString("ButtonOk");
			buttonCancel.Text = Core.Utils.GetResourceString("ButtonCancel");
			cellPosition_Prompt.Value = Core.Utils.GetResourceString("Wizard.ValvePartDialog.PositionNumber");
			cellText_Prompt.Value = Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnDenomination");
			cellMaterialEu_Prompt.Value = Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnMaterialEU");
			cellMaterialUs_Prompt.Value = Core.Utils.GetResourceString("Wizard.ValvePartListPage.columnMaterialUS");
			cellQuantity_Prompt.Value = Core.Utils.GetResourceString("Wizard.ValvePartDialog.QuantityOfParts");
			cellCerSelected_Prompt.Value = Core.Utils.GetResourceString("Wizard.ValvePartDialog.CertificateIsSelected");
			cellCerCode_Prompt.Value = Core.Utils.GetResourceString("Wizard.ValvePartDialog.CertificationCode");
			cellOrderCode_Prompt.Value = Core.Utils.GetResourceString("Wizard.ValvePartDialog.OrderCode");
			cellShortPl_Prompt.Value = Core.Utils.GetResourceString("Wizard.ValvePartDialog.DisplayInOnePageReport");

			// Both code criteria share one localized message, and are then set on their cells
			// again after the message is replaced.
			string regExprMsg = Core.Utils.GetResourceString("Wizard.ValvePartDialog.CodeValidationPrompt");
			certCodeRegExCriterion.CustomValidationMessages.RegularExpression = regExprMsg;
			orderCodeRegExCriterion.CustomValidationMessages.RegularExpression = regExprMsg;

			validationProvider.SetValidationExpression(cellCerCode_Value, certCodeRegExCriterion);
			validationProvider.SetValidationExpression(cellOrderCode_Value, orderCodeRegExCriterion);
		}

		void grid_Resize(object sender, EventArgs e) {
			Utils.ResizeGridColumns(grid, columnPrompt.VisibleIndex, columnValue.VisibleIndex);
		}

		/// <summary>
		/// Each width handler refits the other column first and then the column that changed.
		/// </summary>
		private void columnPrompt_WidthChanged(object sender, EventArgs e) {
			Utils.ResizeGridColumns(grid, columnValue.VisibleIndex);
			Utils.ResizeGridColumns(grid, columnPrompt.VisibleIndex);
		}

		private void columnValue_WidthChanged(object sender, EventArgs e) {
			Utils.ResizeGridColumns(grid, columnPrompt.VisibleIndex);
			Utils.ResizeGridColumns(grid, columnValue.VisibleIndex);
		}

		/// <summary>
		/// With a null part the cells keep their current values, but the certificate check still
		/// runs and may clear and lock the checkbox row.
		/// </summary>
		public void BindData(Part part) {
			_part = part;
			if (_part != null) {
				cellPosition_Value.Value = _part.Position;
				cellText_Value.Value = _part.Text;
				cellMaterialEu_Value.Value = _part.MaterialEU;
				cellMaterialUs_Value.Value = _part.MaterialUS;
				cellQuantity_Value.Value = _part.Quantity;
				Utils.SetupCheckBoxCell(cellCerSelected_Value, _part.CertificateSelected);
				cellCerCode_Value.Value = _part.GetCertificateCode();
				cellOrderCode_Value.Value = _part.GetOrderCode();
				Utils.SetupCheckBoxCell(cellShortPl_Value, _part.ShortPL);
			}
			cellCerCode_Value_ValueChanged(this, EventArgs.Empty);
		}

		public void UnBindData() {
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				UnBindData();
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void buttonOk_Click(object sender, EventArgs e) {
			if (_part != null) {
				// Position and Quantity fall back to 1 when the cell cannot be read as an int: "7"
				// gives 7, while "abc" or an empty cell gives 1.
				_part.Position = GetIntFromCell(cellPosition_Value, 1);
				_part.Text = (string)cellText_Value.Value;
				_part.MaterialEU = (string)cellMaterialEu_Value.Value;
				_part.MaterialUS = (string)cellMaterialUs_Value.Value;
				_part.Quantity = GetIntFromCell(cellQuantity_Value, 1);
				// A null cell becomes "" before ToUpper, so codes are stored upper-case; the
				// case-insensitive pattern accepts "a12", which is saved as "A12".
				_part.SetCertificateCode(((string)(cellCerCode_Value.Value ?? "")).ToUpper());
				_part.CertificateSelected = Utils.IsCellChecked(cellCerSelected_Value);
				_part.SetOrderCode(((string)(cellOrderCode_Value.Value ?? "")).ToUpper());
				_part.ShortPL = Utils.IsCellChecked(cellShortPl_Value);
			}
		}

		/// <summary>
		/// An int value is used as is, and a string is parsed. A failed TryParse leaves 0 in
		/// result, so the default is restored. Any other value type gives the default.
		/// </summary>
		private static int GetIntFromCell(Xceed.Grid.Cell cell, int defaultValue) {
			int result = defaultValue;
			if (cell != null && cell.Value != null) {
				if (cell.Value is int)
					result = (int)cell.Value;
				else if (cell.Value is string) {
					if (!int.TryParse(cell.Value as string, out result))
						result = defaultValue;
				}
			}
			return result;
		}

		/// <summary>
		/// The certificate-selected row is editable only when the code is non-empty and passes its
		/// criterion, such as "B07". Otherwise the row gets the Info background and its checkbox is
		/// cleared.
		/// </summary>
		private void cellCerCode_Value_ValueChanged(object sender, EventArgs e) {
			bool isValueValid = (!String.IsNullOrEmpty(cellCerCode_Value.Value as string)) &&
				validationProvider.Validate(cellCerCode_Value, true, true);
			rowCertSelected.CanBeCurrent = isValueValid;
			rowCertSelected.BackColor = rowCertSelected.CanBeCurrent ?
				rowCertCode.BackColor : Color.FromKnownColor(KnownColor.Info);
			if (!rowCertSelected.CanBeCurrent)
				Utils.SetupCheckBoxCell(cellCerSelected_Value, false);
		}
	}
}
