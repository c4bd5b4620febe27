using System;
using System.Threading;
using System.Windows.Forms;

namespace IBridge
{
    /// <summary>
    /// Splash window that the main window shows for two seconds while it starts. No message loop
    /// runs then, so the window paints itself as soon as it becomes visible.
    /// </summary>
    public class CStartWnd : Form
    {
        private Label lblTitle;
        private Label lblDescription;
        private System.ComponentModel.IContainer components = null;

        private bool m_bIsPainted;

        public CStartWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller blocks the message loop while the splash is up, so the window's own messages
        /// are handled here until it has painted once (one second at most); then it is drawn whole.
        /// </summary>
        protected override void SetVisibleCore(bool bValue)
        {
            base.SetVisibleCore(bValue);
            if (!bValue)
                return;
            DateTime dtStart = DateTime.Now;
            while (!this.m_bIsPainted && (DateTime.Now - dtStart).TotalSeconds < 1)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            this.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.m_bIsPainted = true;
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(10, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(380, 50);
            this.lblTitle.Text = "IBridge 1.0";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Arial", 10F);
            this.lblDescription.Location = new System.Drawing.Point(10, 100);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(380, 50);
            this.lblDescription.Text = "Moduli of subgrade reaction for abutments and footings of integral bridges";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CStartWnd
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CStartWnd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IBridge 1.0";
            this.ResumeLayout(false);
        }
    }
}
