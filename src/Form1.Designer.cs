namespace minidownloader
{
    partial class Form1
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
            if (disposing)
            {
                VideoDownloaderLib.VideoDownloadHandler.Instance.DownloadEnded -= new System.EventHandler<VideoDownloaderLib.DownloaderEventArgs>(Instance_DownloadEnded);
            }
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.chkStartNow = new System.Windows.Forms.CheckBox();
            this.advanced_groupBox = new System.Windows.Forms.GroupBox();
            this.waitControl1 = new MyDownloader.Core.UI.WaitControl();
            this.videoFormatCtrl1 = new MyDownloader.Extension.Video.UI.VideoFormatCtrl();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.add_vistaButton1 = new VistaButtonTest.VistaButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.advanced_vistaButton1 = new VistaButtonTest.VistaButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.file_toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeCompletedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDownloadFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.videoListView1 = new minidownloader.VideoListView();
            this.advanced_groupBox.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(134, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Paste the URL below";
            // 
            // txtURL
            // 
            this.txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtURL.Location = new System.Drawing.Point(13, 53);
            this.txtURL.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(480, 23);
            this.txtURL.TabIndex = 4;
            this.txtURL.TextChanged += new System.EventHandler(this.UrlTextBox_TextChanged);
            this.txtURL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtURL_KeyDown);
            this.txtURL.Leave += new System.EventHandler(this.txtURL_Leave);
            // 
            // txtFilename
            // 
            this.txtFilename.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtFilename.Location = new System.Drawing.Point(214, 47);
            this.txtFilename.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.Size = new System.Drawing.Size(235, 23);
            this.txtFilename.TabIndex = 5;
            this.txtFilename.Text = "downloadfile.flv";
            // 
            // chkStartNow
            // 
            this.chkStartNow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkStartNow.AutoSize = true;
            this.chkStartNow.Checked = true;
            this.chkStartNow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStartNow.Location = new System.Drawing.Point(17, 35);
            this.chkStartNow.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkStartNow.Name = "chkStartNow";
            this.chkStartNow.Size = new System.Drawing.Size(91, 21);
            this.chkStartNow.TabIndex = 8;
            this.chkStartNow.Text = "Start Now";
            this.chkStartNow.UseVisualStyleBackColor = true;
            // 
            // advanced_groupBox
            // 
            this.advanced_groupBox.Controls.Add(this.waitControl1);
            this.advanced_groupBox.Controls.Add(this.videoFormatCtrl1);
            this.advanced_groupBox.Controls.Add(this.txtFilename);
            this.advanced_groupBox.Controls.Add(this.chkStartNow);
            this.advanced_groupBox.Location = new System.Drawing.Point(4, 395);
            this.advanced_groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.advanced_groupBox.Name = "advanced_groupBox";
            this.advanced_groupBox.Padding = new System.Windows.Forms.Padding(4);
            this.advanced_groupBox.Size = new System.Drawing.Size(624, 120);
            this.advanced_groupBox.TabIndex = 25;
            this.advanced_groupBox.TabStop = false;
            this.advanced_groupBox.Text = "Advanced options";
            // 
            // waitControl1
            // 
            this.waitControl1.Location = new System.Drawing.Point(17, 63);
            this.waitControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.waitControl1.Name = "waitControl1";
            this.waitControl1.Size = new System.Drawing.Size(204, 25);
            this.waitControl1.TabIndex = 18;
            this.waitControl1.Text = "Reading title...";
            this.waitControl1.Visible = false;
            // 
            // videoFormatCtrl1
            // 
            this.videoFormatCtrl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.videoFormatCtrl1.Location = new System.Drawing.Point(466, 22);
            this.videoFormatCtrl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.videoFormatCtrl1.Name = "videoFormatCtrl1";
            this.videoFormatCtrl1.Size = new System.Drawing.Size(119, 64);
            this.videoFormatCtrl1.TabIndex = 17;
            this.videoFormatCtrl1.VideoFormat = VideoDownloaderLib.VideoFormat.FLV;
            this.videoFormatCtrl1.Change += new System.EventHandler(this.videoFormatCtrl1_Change);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStripContainer1.ContentPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.add_vistaButton1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.advanced_groupBox);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.pictureBox1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.videoListView1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.txtURL);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.advanced_vistaButton1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.label1);
            this.toolStripContainer1.ContentPanel.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(627, 528);
            this.toolStripContainer1.ContentPanel.Load += new System.EventHandler(this.toolStripContainer1_ContentPanel_Load);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(627, 564);
            this.toolStripContainer1.TabIndex = 27;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            this.toolStripContainer1.TopToolStripPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripContainer1_TopToolStripPanel_Paint);
            this.toolStripContainer1.TopToolStripPanel.Resize += new System.EventHandler(this.toolStripContainer1_TopToolStripPanel_Resize);
            // 
            // add_vistaButton1
            // 
            this.add_vistaButton1.BackColor = System.Drawing.SystemColors.Control;
            this.add_vistaButton1.BaseColor = System.Drawing.Color.Navy;
            this.add_vistaButton1.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.add_vistaButton1.ButtonText = "Add";
            this.add_vistaButton1.Enabled = false;
            this.add_vistaButton1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.add_vistaButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.add_vistaButton1.Location = new System.Drawing.Point(6, 7);
            this.add_vistaButton1.Margin = new System.Windows.Forms.Padding(4);
            this.add_vistaButton1.Name = "add_vistaButton1";
            this.add_vistaButton1.Size = new System.Drawing.Size(105, 39);
            this.add_vistaButton1.TabIndex = 18;
            this.add_vistaButton1.Click += new System.EventHandler(this.Add_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(512, 4);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(102, 74);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // advanced_vistaButton1
            // 
            this.advanced_vistaButton1.BackColor = System.Drawing.Color.Transparent;
            this.advanced_vistaButton1.BaseColor = System.Drawing.Color.Navy;
            this.advanced_vistaButton1.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.advanced_vistaButton1.ButtonText = "Advanced";
            this.advanced_vistaButton1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advanced_vistaButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.advanced_vistaButton1.Location = new System.Drawing.Point(489, 316);
            this.advanced_vistaButton1.Margin = new System.Windows.Forms.Padding(4);
            this.advanced_vistaButton1.Name = "advanced_vistaButton1";
            this.advanced_vistaButton1.Size = new System.Drawing.Size(139, 39);
            this.advanced_vistaButton1.TabIndex = 23;
            this.advanced_vistaButton1.Click += new System.EventHandler(this.advanced_button_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.file_toolStripMenuItem1,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(627, 36);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // file_toolStripMenuItem1
            // 
            this.file_toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.startToolStripMenuItem,
            this.pauseToolStripMenuItem,
            this.pauseAllToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.removeCompletedToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.file_toolStripMenuItem1.Name = "file_toolStripMenuItem1";
            this.file_toolStripMenuItem1.Size = new System.Drawing.Size(54, 32);
            this.file_toolStripMenuItem1.Text = "File";
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Enabled = false;
            this.addToolStripMenuItem.Image = global::minidownloader.Properties.Resources.add_2_48x48;
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(270, 32);
            this.addToolStripMenuItem.Text = "Add ";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.Add_Click);
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Image = global::minidownloader.Properties.Resources.play_48x48;
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(270, 32);
            this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.start_button_Click);
            // 
            // pauseToolStripMenuItem
            // 
            this.pauseToolStripMenuItem.Image = global::minidownloader.Properties.Resources.stop_48x48;
            this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
            this.pauseToolStripMenuItem.Size = new System.Drawing.Size(270, 32);
            this.pauseToolStripMenuItem.Text = "Stop";
            this.pauseToolStripMenuItem.Click += new System.EventHandler(this.pause_button_Click);
            // 
            // pauseAllToolStripMenuItem
            // 
            this.pauseAllToolStripMenuItem.Image = global::minidownloader.Properties.Resources.stop_ALLicon;
            this.pauseAllToolStripMenuItem.Name = "pauseAllToolStripMenuItem";
            this.pauseAllToolStripMenuItem.Size = new System.Drawing.Size(270, 32);
            this.pauseAllToolStripMenuItem.Text = "Stop All";
            this.pauseAllToolStripMenuItem.Click += new System.EventHandler(this.pauseAll_button_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Image = global::minidownloader.Properties.Resources.delete_48x48;
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(270, 32);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.remove_button_Click);
            // 
            // removeCompletedToolStripMenuItem
            // 
            this.removeCompletedToolStripMenuItem.Image = global::minidownloader.Properties.Resources.removeCompleyed;
            this.removeCompletedToolStripMenuItem.Name = "removeCompletedToolStripMenuItem";
            this.removeCompletedToolStripMenuItem.Size = new System.Drawing.Size(270, 32);
            this.removeCompletedToolStripMenuItem.Text = "Remove Completed";
            this.removeCompletedToolStripMenuItem.Click += new System.EventHandler(this.remCompleted_button_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::minidownloader.Properties.Resources.close_48x48;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(270, 32);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advancedToolStripMenuItem,
            this.openDownloadFolderToolStripMenuItem,
            this.preferencesToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(71, 32);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // advancedToolStripMenuItem
            // 
            this.advancedToolStripMenuItem.Image = global::minidownloader.Properties.Resources.advanced_icon;
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            this.advancedToolStripMenuItem.Size = new System.Drawing.Size(261, 32);
            this.advancedToolStripMenuItem.Text = "Advanced";
            this.advancedToolStripMenuItem.Click += new System.EventHandler(this.advanced_button_Click);
            // 
            // openDownloadFolderToolStripMenuItem
            // 
            this.openDownloadFolderToolStripMenuItem.Image = global::minidownloader.Properties.Resources.HP_Video_Folder_32x32;
            this.openDownloadFolderToolStripMenuItem.Name = "openDownloadFolderToolStripMenuItem";
            this.openDownloadFolderToolStripMenuItem.Size = new System.Drawing.Size(261, 32);
            this.openDownloadFolderToolStripMenuItem.Text = "Open media folder";
            this.openDownloadFolderToolStripMenuItem.Click += new System.EventHandler(this.openDownloadFolderToolStripMenuItem_Click);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Image = global::minidownloader.Properties.Resources.configure_48x48;
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(261, 32);
            this.preferencesToolStripMenuItem.Text = "Preferences";
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.options_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(65, 32);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::minidownloader.Properties.Resources.information;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 32);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // videoListView1
            // 
            this.videoListView1.BackColor = System.Drawing.Color.NavajoWhite;
            this.videoListView1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.videoListView1.FormattingEnabled = true;
            this.videoListView1.ItemHeight = 32;
            this.videoListView1.Location = new System.Drawing.Point(13, 82);
            this.videoListView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.videoListView1.Name = "videoListView1";
            this.videoListView1.Size = new System.Drawing.Size(602, 196);
            this.videoListView1.TabIndex = 11;
            this.videoListView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.videoListView1_MouseDoubleClick);
            this.videoListView1.MouseHover += new System.EventHandler(this.videoListView1_MouseHover);
            this.videoListView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.videoListView1_MouseMove);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(627, 564);
            this.Controls.Add(this.toolStripContainer1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "GetVideo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.advanced_groupBox.ResumeLayout(false);
            this.advanced_groupBox.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.TextBox txtFilename;
        private MyDownloader.Extension.Video.UI.VideoFormatCtrl videoFormatCtrl1;
        private System.Windows.Forms.CheckBox chkStartNow;
        private VideoListView videoListView1;
        private VistaButtonTest.VistaButton advanced_vistaButton1;
        private System.Windows.Forms.GroupBox advanced_groupBox;
        private MyDownloader.Core.UI.WaitControl waitControl1;
        private VistaButtonTest.VistaButton add_vistaButton1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem file_toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pauseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pauseAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeCompletedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem openDownloadFolderToolStripMenuItem;
    }
}
