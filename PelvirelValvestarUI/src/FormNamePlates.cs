using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Shows the nameplate of the selected valve, drawn by Core's Nameplate with the serial
    /// number and date of its first unit.
    /// </summary>
    public class FormNamePlates : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kinds of nameplate: TÜV (DIN/CE), ASME and the world plate.
        /// </summary>
        public enum NamePlateTypes
        {
            TUV,
            ASME,
            World
        }

        private System.Windows.Forms.PictureBox pictureBoxNamePlate;
        private System.Windows.Forms.Button btnClose;

        public FormNamePlates(NamePlateTypes namePlateType)
        {
            InitializeComponent();

            Text = Core.Utils.GetResourceString("FormNamePlates");
            btnClose.Text = Core.Utils.GetResourceString("ButtonClose");

            Valve valve = ProjectController.Instance.SelectedItem as Valve;
            string serialNumber = String.Empty;
            string date = String.Empty;
            // Only the first entry of AdditFieldsForNameplate supplies the serial number and date.
            // With no valve, a null or empty list, or a null first entry, both are passed as
            // String.Empty and the plate is still drawn.
            if (valve != null && valve.AdditFieldsForNameplate != null && valve.AdditFieldsForNameplate.Count > 0 && valve.AdditFieldsForNameplate[0] != null)
            {
                serialNumber = valve.AdditFieldsForNameplate[0].SerialNumberForNameplate;
                date = Core.Utils.ConvertAnyStringToNameplateDateFormat(valve.AdditFieldsForNameplate[0].DateForNameplate);
            }

            // The 600 equals the picture box's designed width. Zoom mode then scales the image as
            // the form is resized.
            pictureBoxNamePlate.Image = Nameplate.CreateNameplate(GetNameplateType(namePlateType), 600, valve, Project.CurrentProject, serialNumber, date);
        }

        private static NameplateType GetNameplateType(NamePlateTypes namePlateType)
        {
            switch (namePlateType)
            {
                case NamePlateTypes.ASME:
                    return NameplateType.ASMEnameplate;
                case NamePlateTypes.World:
                    return NameplateType.Worldnameplate;
                // TUV and any value outside the enum fall back to the DIN/CE plate.
                default:
                    return NameplateType.DINCEnameplate;
            }
        }

        private void InitializeComponent()
        {
            this.pictureBoxNamePlate = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNamePlate)).BeginInit();
            this.SuspendLayout();
            //
            // pictureBoxNamePlate
            //
            this.pictureBoxNamePlate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxNamePlate.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxNamePlate.Name = "pictureBoxNamePlate";
            this.pictureBoxNamePlate.Size = new System.Drawing.Size(600, 360);
            this.pictureBoxNamePlate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxNamePlate.TabIndex = 0;
            this.pictureBoxNamePlate.TabStop = false;
            //
            // btnClose
            //
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(537, 384);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            //
            // FormNamePlates
            //
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(624, 419);
            this.Controls.Add(this.pictureBoxNamePlate);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.MinimizeBox = false;
            this.Name = "FormNamePlates";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNamePlate)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
