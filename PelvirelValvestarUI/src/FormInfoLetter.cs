/*
 * Edits a private copy of a profile's company data in a modal dialog of six label and text-box
 * rows. The constructor copies the data and fills the boxes. Send writes the boxes back into that
 * copy before the dialog closes with OK, and the caller then reads the CompanyInfo property. The
 * address and phone boxes are tied to their sub-objects only when those exist.
 */
using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Request for the info-letter: the user confirms the company data of the profile, which
    /// the caller mails on OK. The profile's own data is left as it is.
    /// </summary>
    public class FormInfoLetter : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelPersonName;
        private System.Windows.Forms.TextBox textBoxPersonName;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Label labelCity;
        private System.Windows.Forms.TextBox textBoxCity;
        private System.Windows.Forms.Label labelCountry;
        private System.Windows.Forms.TextBox textBoxCountry;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.TextBox textBoxPhone;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;

        private readonly CompanyInfo _companyInfo;

        public FormInfoLetter(CompanyInfo company)
        {
            // Copying first keeps the caller's object untouched, so Cancel needs no undo; all
            // later edits go to this copy.
            _companyInfo = (CompanyInfo)company.Copy();

            InitializeComponent();

            Text = Core.Utils.GetResourceString("FormInfoLetter");
            labelName.Text = Core.Utils.GetResourceString("FormInfoLetter.labelName");
            labelPersonName.Text = Core.Utils.GetResourceString("FormInfoLetter.labelPersonName");
            labelEmail.Text = Core.Utils.GetResourceString("FormInfoLetter.labelEmail");
            labelCity.Text = Core.Utils.GetResourceString("FormInfoLetter.labelCity");
            labelCountry.Text = Core.Utils.GetResourceString("FormInfoLetter.labelCountry");
            labelPhone.Text = Core.Utils.GetResourceString("FormInfoLetter.labelPhone");
            // The send button reuses the feedback form's caption resource.
            btnSend.Text = Core.Utils.GetResourceString("FormSendFeedback.btnSend");
            btnCancel.Text = Core.Utils.GetResourceString("ButtonCancel");

            textBoxName.Text = _companyInfo.Name;
            textBoxPersonName.Text = _companyInfo.PersonName;
            textBoxEmail.Text = _companyInfo.Email;
            // Address and phones may be null; their boxes then start empty.
            if (_companyInfo.CompanyAddress != null)
            {
                textBoxCity.Text = _companyInfo.CompanyAddress.City;
                textBoxCountry.Text = _companyInfo.CompanyAddress.Country;
            }
            if (_companyInfo.Phones != null)
                textBoxPhone.Text = _companyInfo.Phones.Phone;
        }

        /// <summary>
        /// The company data as confirmed by the user.
        /// </summary>
        public CompanyInfo CompanyInfo
        {
            get { return _companyInfo; }
        }

        /// <summary>
        /// Lays out one row 28 pixels below the one before; row 2, for example, puts the label at y
        /// 71 and the box at y 68, three pixels higher.
        /// </summary>
        private static void PlaceRow(Label label, TextBox textBox, int row)
        {
            label.Location = new System.Drawing.Point(12, 15 + row * 28);
            label.Size = new System.Drawing.Size(120, 20);
            textBox.Location = new System.Drawing.Point(138, 12 + row * 28);
            textBox.Size = new System.Drawing.Size(234, 20);
        }

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelPersonName = new System.Windows.Forms.Label();
            this.textBoxPersonName = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.labelCity = new System.Windows.Forms.Label();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.labelCountry = new System.Windows.Forms.Label();
            this.textBoxCountry = new System.Windows.Forms.TextBox();
            this.labelPhone = new System.Windows.Forms.Label();
            this.textBoxPhone = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            PlaceRow(this.labelName, this.textBoxName, 0);
            PlaceRow(this.labelPersonName, this.textBoxPersonName, 1);
            PlaceRow(this.labelEmail, this.textBoxEmail, 2);
            PlaceRow(this.labelCity, this.textBoxCity, 3);
            PlaceRow(this.labelCountry, this.textBoxCountry, 4);
            PlaceRow(this.labelPhone, this.textBoxPhone, 5);
            //
            // btnSend
            //
            this.btnSend.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSend.Location = new System.Drawing.Point(216, 184);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 184);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            //
            // FormInfoLetter
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 219);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelName, this.textBoxName, this.labelPersonName, this.textBoxPersonName,
                this.labelEmail, this.textBoxEmail, this.labelCity, this.textBoxCity,
                this.labelCountry, this.textBoxCountry, this.labelPhone, this.textBoxPhone,
                this.btnSend, this.btnCancel});
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInfoLetter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs before the OK result closes the dialog, so the copy holds the typed values when the
        /// caller reads it; Cancel skips this step.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            _companyInfo.Name = textBoxName.Text;
            _companyInfo.PersonName = textBoxPersonName.Text;
            _companyInfo.Email = textBoxEmail.Text;
            // Without an address or phones object, the city, country and phone typed here are not
            // stored.
            if (_companyInfo.CompanyAddress != null)
            {
                _companyInfo.CompanyAddress.City = textBoxCity.Text;
                _companyInfo.CompanyAddress.Country = textBoxCountry.Text;
            }
            if (_companyInfo.Phones != null)
                _companyInfo.Phones.Phone = textBoxPhone.Text;
        }
    }
}
