/*
 * Shows a fixed-size modal prompt with one label, one text box and OK and Cancel buttons, and
 * hands back whatever the box holds. The caller builds it with a title, a prompt and optional
 * starting text, shows it, checks the DialogResult and then reads the text through MGetText.
 */
using System.Windows.Forms;

namespace IBridge
{
    /// <summary>
    /// Modal dialog asking for one text, such as the name of a new or renamed abutment or footing.
    /// OK and Enter close it with DialogResult.OK; Cancel, Escape and closing the window with
    /// DialogResult.Cancel. The caller may show the same dialog again while it refuses the text.
    /// </summary>
    public class CInputWnd : Form
    {
        private Label lblText;
        private TextBox tbxText;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts with an empty box.
        /// </summary>
        public CInputWnd(string sTitle, string sLabel)
            : this(sTitle, sLabel, "")
        {
        }

        public CInputWnd(string sTitle, string sLabel, string sText)
        {
            InitializeComponent();
            this.Text = sTitle;
            this.lblText.Text = sLabel;
            this.tbxText.Text = sText;
        }

        /// <summary> The text in the box </summary>
        public string MGetText()
        {
            // Returns the text exactly as typed, untrimmed, so an empty box gives an empty string
            // and any check on the name is left to the caller.
            return this.tbxText.Text;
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
            this.lblText = new System.Windows.Forms.Label();
            this.tbxText = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(260, 18);
            // 
            // tbxText
            // 
            this.tbxText.Location = new System.Drawing.Point(12, 33);
            this.tbxText.Name = "tbxText";
            this.tbxText.Size = new System.Drawing.Size(260, 20);
            this.tbxText.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(116, 65);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 65);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // CInputWnd
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 100);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.tbxText);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CInputWnd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
