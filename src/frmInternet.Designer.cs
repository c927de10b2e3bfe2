namespace Populous_Map_Editor_2._0
{
    partial class frmInternet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.w_browse = new System.Windows.Forms.WebBrowser();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblCurUrl = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // w_browse
            // 
            this.w_browse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.w_browse.Location = new System.Drawing.Point(0, 0);
            this.w_browse.MinimumSize = new System.Drawing.Size(20, 20);
            this.w_browse.Name = "w_browse";
            this.w_browse.Size = new System.Drawing.Size(284, 242);
            this.w_browse.TabIndex = 0;
            this.w_browse.FileDownload += new System.EventHandler(this.DownloadFile);
            this.w_browse.DocumentTitleChanged += new System.EventHandler(this.ShowTitle);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCurUrl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 242);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(284, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblCurUrl
            // 
            this.lblCurUrl.Name = "lblCurUrl";
            this.lblCurUrl.Size = new System.Drawing.Size(42, 17);
            this.lblCurUrl.Text = "http://";
            // 
            // frmInternet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Controls.Add(this.w_browse);
            this.Controls.Add(this.statusStrip1);
            this.Name = "frmInternet";
            this.Text = "frmInternet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.WebBrowser w_browse;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblCurUrl;
    }
}
