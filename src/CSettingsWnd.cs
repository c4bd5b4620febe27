/*
 * Binds a CSettings object to one drop-down list and three check boxes. The constructor fills the
 * controls from the object's fields, and the OK click handler copies them back into that same
 * object, held in m_oSettings. The object is edited in place, so the caller sees the new values
 * through its own reference and reads nothing from the window.
 */
using System;
using System.Windows.Forms;

namespace IBridge
{
    /// <summary>
    /// Modal window editing the project's settings: report language, intermediate results and the
    /// footing directions printed. OK writes the choices back into the given CSettings object;
    /// Cancel changes nothing.
    /// </summary>
    public class CSettingsWnd : Form
    {
        private Label lblLanguage;
        private ComboBox cbxLanguage;
        private CheckBox chbInterRes;
        private CheckBox chbFootVertRes;
        private CheckBox chbFootHorRes;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The caller's settings object, kept so that the OK handler can write into it. It is never
        /// replaced.
        /// </summary>
        private CSettings m_oSettings;

        public CSettingsWnd(CSettings oSettings)
        {
            this.m_oSettings = oSettings;
            InitializeComponent();
            this.cbxLanguage.Items.Add(ELanguage.English);
            this.cbxLanguage.Items.Add(ELanguage.German);
            this.cbxLanguage.Items.Add(ELanguage.Czech);
            this.cbxLanguage.Items.Add(ELanguage.Polish);
            // The items are boxed ELanguage values, so SelectedItem matches the stored language by
            // value, and the OK handler can cast it straight back.
            this.cbxLanguage.SelectedItem = oSettings.m_eLanguage;
            this.chbInterRes.Checked = oSettings.m_bPrintInterRes;
            this.chbFootVertRes.Checked = oSettings.m_bPrintFootVertRes;
            this.chbFootHorRes.Checked = oSettings.m_bPrintFootHorRes;
        }

        private void MbtnOK_Click(object sender, EventArgs e)
        {
            // This runs while the form is still open, so the controls can still be read here.
            this.m_oSettings.m_eLanguage = (ELanguage)this.cbxLanguage.SelectedItem;
            this.m_oSettings.m_bPrintInterRes = this.chbInterRes.Checked;
            this.m_oSettings.m_bPrintFootVertRes = this.chbFootVertRes.Checked;
            this.m_oSettings.m_bPrintFootHorRes = this.chbFootHorRes.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cbxLanguage = new System.Windows.Forms.ComboBox();
            this.chbInterRes = new System.Windows.Forms.CheckBox();
            this.chbFootVertRes = new System.Windows.Forms.CheckBox();
            this.chbFootHorRes = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(12, 15);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(110, 18);
            this.lblLanguage.Text = "Report Language";
            // 
            // cbxLanguage
            // 
            this.cbxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLanguage.Location = new System.Drawing.Point(130, 12);
            this.cbxLanguage.Name = "cbxLanguage";
            this.cbxLanguage.Size = new System.Drawing.Size(180, 21);
            // 
            // chbInterRes
            // 
            this.chbInterRes.Location = new System.Drawing.Point(12, 45);
            this.chbInterRes.Name = "chbInterRes";
            this.chbInterRes.Size = new System.Drawing.Size(300, 20);
            this.chbInterRes.Text = "Print Intermediate Results";
            // 
            // chbFootVertRes
            // 
            this.chbFootVertRes.Location = new System.Drawing.Point(12, 70);
            this.chbFootVertRes.Name = "chbFootVertRes";
            this.chbFootVertRes.Size = new System.Drawing.Size(300, 20);
            this.chbFootVertRes.Text = "Print Footing Results in Vertical Direction";
            // 
            // chbFootHorRes
            // 
            this.chbFootHorRes.Location = new System.Drawing.Point(12, 95);
            this.chbFootHorRes.Name = "chbFootHorRes";
            this.chbFootHorRes.Size = new System.Drawing.Size(300, 20);
            this.chbFootHorRes.Text = "Print Footing Results in Horizontal Direction";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(154, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.MbtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(235, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // CSettingsWnd
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 165);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cbxLanguage);
            this.Controls.Add(this.chbInterRes);
            this.Controls.Add(this.chbFootVertRes);
            this.Controls.Add(this.chbFootHorRes);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSettingsWnd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.ResumeLayout(false);
        }
    }
}
