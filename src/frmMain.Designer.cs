namespace Populous_Map_Editor_2._0
{
    partial class frmMain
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picMap = new System.Windows.Forms.PictureBox();
            this.rbLand = new System.Windows.Forms.RadioButton();
            this.lblBrush = new System.Windows.Forms.Label();
            this.numBrush = new System.Windows.Forms.NumericUpDown();
            this.lblFactor = new System.Windows.Forms.Label();
            this.numFactor = new System.Windows.Forms.NumericUpDown();
            this.rbHill = new System.Windows.Forms.RadioButton();
            this.lblHillSize = new System.Windows.Forms.Label();
            this.numHillSize = new System.Windows.Forms.NumericUpDown();
            this.rbSmoothTile = new System.Windows.Forms.RadioButton();
            this.rbIsland = new System.Windows.Forms.RadioButton();
            this.lblBumps = new System.Windows.Forms.Label();
            this.txtBumps = new System.Windows.Forms.TextBox();
            this.lblIslandSize = new System.Windows.Forms.Label();
            this.txtIslandSize = new System.Windows.Forms.TextBox();
            this.lblPasses = new System.Windows.Forms.Label();
            this.numPasses = new System.Windows.Forms.NumericUpDown();
            this.btnSmoothMap = new System.Windows.Forms.Button();
            this.lblSeaLevel = new System.Windows.Forms.Label();
            this.txtSeaLevel = new System.Windows.Forms.TextBox();
            this.chkAlterLandscape = new System.Windows.Forms.CheckBox();
            this.btnSeaLevel = new System.Windows.Forms.Button();
            this.btnStatistics = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblTile = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBrush)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHillSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPasses)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(720, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.websiteToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
            this.websiteToolStripMenuItem.Text = "&Website";
            this.websiteToolStripMenuItem.Click += new System.EventHandler(this.websiteToolStripMenuItem_Click);
            // 
            // picMap
            // 
            this.picMap.Location = new System.Drawing.Point(0, 24);
            this.picMap.Name = "picMap";
            this.picMap.Size = new System.Drawing.Size(512, 512);
            this.picMap.TabIndex = 1;
            this.picMap.TabStop = false;
            this.picMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMap_MouseDown);
            this.picMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picMap_MouseMove);
            // 
            // rbLand
            // 
            this.rbLand.AutoSize = true;
            this.rbLand.Checked = true;
            this.rbLand.Location = new System.Drawing.Point(520, 32);
            this.rbLand.Name = "rbLand";
            this.rbLand.TabIndex = 2;
            this.rbLand.TabStop = true;
            this.rbLand.Text = "Raise / lower land";
            // 
            // lblBrush
            // 
            this.lblBrush.AutoSize = true;
            this.lblBrush.Location = new System.Drawing.Point(536, 60);
            this.lblBrush.Name = "lblBrush";
            this.lblBrush.Text = "Brush size";
            // 
            // numBrush
            // 
            this.numBrush.Location = new System.Drawing.Point(640, 58);
            this.numBrush.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numBrush.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numBrush.Name = "numBrush";
            this.numBrush.Size = new System.Drawing.Size(60, 20);
            this.numBrush.TabIndex = 3;
            this.numBrush.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblFactor
            // 
            this.lblFactor.AutoSize = true;
            this.lblFactor.Location = new System.Drawing.Point(536, 86);
            this.lblFactor.Name = "lblFactor";
            this.lblFactor.Text = "Factor";
            // 
            // numFactor
            // 
            this.numFactor.Location = new System.Drawing.Point(640, 84);
            this.numFactor.Maximum = new decimal(new int[] { 102, 0, 0, 0 });
            this.numFactor.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numFactor.Name = "numFactor";
            this.numFactor.Size = new System.Drawing.Size(60, 20);
            this.numFactor.TabIndex = 4;
            this.numFactor.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // rbHill
            // 
            this.rbHill.AutoSize = true;
            this.rbHill.Location = new System.Drawing.Point(520, 112);
            this.rbHill.Name = "rbHill";
            this.rbHill.TabIndex = 5;
            this.rbHill.Text = "Hill";
            // 
            // lblHillSize
            // 
            this.lblHillSize.AutoSize = true;
            this.lblHillSize.Location = new System.Drawing.Point(536, 140);
            this.lblHillSize.Name = "lblHillSize";
            this.lblHillSize.Text = "Hill size";
            // 
            // numHillSize
            // 
            this.numHillSize.Location = new System.Drawing.Point(640, 138);
            this.numHillSize.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numHillSize.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numHillSize.Name = "numHillSize";
            this.numHillSize.Size = new System.Drawing.Size(60, 20);
            this.numHillSize.TabIndex = 6;
            this.numHillSize.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // rbSmoothTile
            // 
            this.rbSmoothTile.AutoSize = true;
            this.rbSmoothTile.Location = new System.Drawing.Point(520, 166);
            this.rbSmoothTile.Name = "rbSmoothTile";
            this.rbSmoothTile.TabIndex = 7;
            this.rbSmoothTile.Text = "Smooth tile";
            // 
            // rbIsland
            // 
            this.rbIsland.AutoSize = true;
            this.rbIsland.Location = new System.Drawing.Point(520, 192);
            this.rbIsland.Name = "rbIsland";
            this.rbIsland.TabIndex = 8;
            this.rbIsland.Text = "Random island";
            // 
            // lblBumps
            // 
            this.lblBumps.AutoSize = true;
            this.lblBumps.Location = new System.Drawing.Point(536, 220);
            this.lblBumps.Name = "lblBumps";
            this.lblBumps.Text = "Bumps";
            // 
            // txtBumps
            // 
            this.txtBumps.Location = new System.Drawing.Point(640, 218);
            this.txtBumps.Name = "txtBumps";
            this.txtBumps.Size = new System.Drawing.Size(60, 20);
            this.txtBumps.TabIndex = 9;
            this.txtBumps.Text = "2";
            // 
            // lblIslandSize
            // 
            this.lblIslandSize.AutoSize = true;
            this.lblIslandSize.Location = new System.Drawing.Point(536, 246);
            this.lblIslandSize.Name = "lblIslandSize";
            this.lblIslandSize.Text = "Island size";
            // 
            // txtIslandSize
            // 
            this.txtIslandSize.Location = new System.Drawing.Point(640, 244);
            this.txtIslandSize.Name = "txtIslandSize";
            this.txtIslandSize.Size = new System.Drawing.Size(60, 20);
            this.txtIslandSize.TabIndex = 10;
            this.txtIslandSize.Text = "10";
            // 
            // lblPasses
            // 
            this.lblPasses.AutoSize = true;
            this.lblPasses.Location = new System.Drawing.Point(520, 292);
            this.lblPasses.Name = "lblPasses";
            this.lblPasses.Text = "Smooth passes";
            // 
            // numPasses
            // 
            this.numPasses.Location = new System.Drawing.Point(640, 290);
            this.numPasses.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numPasses.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPasses.Name = "numPasses";
            this.numPasses.Size = new System.Drawing.Size(60, 20);
            this.numPasses.TabIndex = 11;
            this.numPasses.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnSmoothMap
            // 
            this.btnSmoothMap.Location = new System.Drawing.Point(520, 316);
            this.btnSmoothMap.Name = "btnSmoothMap";
            this.btnSmoothMap.Size = new System.Drawing.Size(180, 23);
            this.btnSmoothMap.TabIndex = 12;
            this.btnSmoothMap.Text = "Smooth map";
            this.btnSmoothMap.Click += new System.EventHandler(this.btnSmoothMap_Click);
            // 
            // lblSeaLevel
            // 
            this.lblSeaLevel.AutoSize = true;
            this.lblSeaLevel.Location = new System.Drawing.Point(520, 360);
            this.lblSeaLevel.Name = "lblSeaLevel";
            this.lblSeaLevel.Text = "Sea level (0 - 1024)";
            // 
            // txtSeaLevel
            // 
            this.txtSeaLevel.Location = new System.Drawing.Point(640, 358);
            this.txtSeaLevel.Name = "txtSeaLevel";
            this.txtSeaLevel.Size = new System.Drawing.Size(60, 20);
            this.txtSeaLevel.TabIndex = 13;
            this.txtSeaLevel.Text = "0";
            // 
            // chkAlterLandscape
            // 
            this.chkAlterLandscape.AutoSize = true;
            this.chkAlterLandscape.Location = new System.Drawing.Point(520, 384);
            this.chkAlterLandscape.Name = "chkAlterLandscape";
            this.chkAlterLandscape.TabIndex = 14;
            this.chkAlterLandscape.Text = "Alter landscape";
            // 
            // btnSeaLevel
            // 
            this.btnSeaLevel.Location = new System.Drawing.Point(520, 408);
            this.btnSeaLevel.Name = "btnSeaLevel";
            this.btnSeaLevel.Size = new System.Drawing.Size(180, 23);
            this.btnSeaLevel.TabIndex = 15;
            this.btnSeaLevel.Text = "Set sea level";
            this.btnSeaLevel.Click += new System.EventHandler(this.btnSeaLevel_Click);
            // 
            // btnStatistics
            // 
            this.btnStatistics.Location = new System.Drawing.Point(520, 452);
            this.btnStatistics.Name = "btnStatistics";
            this.btnStatistics.Size = new System.Drawing.Size(180, 23);
            this.btnStatistics.TabIndex = 16;
            this.btnStatistics.Text = "Statistics";
            this.btnStatistics.Click += new System.EventHandler(this.btnStatistics_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblTile});
            this.statusStrip1.Location = new System.Drawing.Point(0, 536);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(720, 22);
            this.statusStrip1.TabIndex = 17;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblTile
            // 
            this.lblTile.Name = "lblTile";
            this.lblTile.Text = "x: -  y: -  height: -";
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(720, 558);
            this.Controls.Add(this.picMap);
            this.Controls.Add(this.rbLand);
            this.Controls.Add(this.lblBrush);
            this.Controls.Add(this.numBrush);
            this.Controls.Add(this.lblFactor);
            this.Controls.Add(this.numFactor);
            this.Controls.Add(this.rbHill);
            this.Controls.Add(this.lblHillSize);
            this.Controls.Add(this.numHillSize);
            this.Controls.Add(this.rbSmoothTile);
            this.Controls.Add(this.rbIsland);
            this.Controls.Add(this.lblBumps);
            this.Controls.Add(this.txtBumps);
            this.Controls.Add(this.lblIslandSize);
            this.Controls.Add(this.txtIslandSize);
            this.Controls.Add(this.lblPasses);
            this.Controls.Add(this.numPasses);
            this.Controls.Add(this.btnSmoothMap);
            this.Controls.Add(this.lblSeaLevel);
            this.Controls.Add(this.txtSeaLevel);
            this.Controls.Add(this.chkAlterLandscape);
            this.Controls.Add(this.btnSeaLevel);
            this.Controls.Add(this.btnStatistics);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "Map Editor";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBrush)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHillSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPasses)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem websiteToolStripMenuItem;
        private System.Windows.Forms.PictureBox picMap;
        private System.Windows.Forms.RadioButton rbLand;
        private System.Windows.Forms.Label lblBrush;
        private System.Windows.Forms.NumericUpDown numBrush;
        private System.Windows.Forms.Label lblFactor;
        private System.Windows.Forms.NumericUpDown numFactor;
        private System.Windows.Forms.RadioButton rbHill;
        private System.Windows.Forms.Label lblHillSize;
        private System.Windows.Forms.NumericUpDown numHillSize;
        private System.Windows.Forms.RadioButton rbSmoothTile;
        private System.Windows.Forms.RadioButton rbIsland;
        private System.Windows.Forms.Label lblBumps;
        private System.Windows.Forms.TextBox txtBumps;
        private System.Windows.Forms.Label lblIslandSize;
        private System.Windows.Forms.TextBox txtIslandSize;
        private System.Windows.Forms.Label lblPasses;
        private System.Windows.Forms.NumericUpDown numPasses;
        private System.Windows.Forms.Button btnSmoothMap;
        private System.Windows.Forms.Label lblSeaLevel;
        private System.Windows.Forms.TextBox txtSeaLevel;
        private System.Windows.Forms.CheckBox chkAlterLandscape;
        private System.Windows.Forms.Button btnSeaLevel;
        private System.Windows.Forms.Button btnStatistics;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblTile;
    }
}
