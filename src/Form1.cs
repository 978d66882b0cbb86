/*
 * The main download window: text typed into the URL box is matched to a media provider, and a
 * background thread builds a VideoDownloader for that address and reads its title, which becomes
 * the suggested file name. Add then passes that downloader to the shared VideoDownloadHandler,
 * sets its format and local path under the download folder, can start it, and fetches its
 * thumbnail into the Thumbnails folder that the constructor empties. current_download and
 * thumbPath are written by the lookup thread and read by Add, and each new address aborts the
 * previous lookup. The Advanced toggle switches the window between two heights worked out from
 * control positions, and the choice is saved on closing.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using VideoDownloaderLib;
using System.Diagnostics;
using MyDownloader.Extension.Video.UI;
using System.Drawing.Imaging;
using VistaButtonTest;
using System.Reflection;
using AppManager;
namespace minidownloader
{
    public partial class Form1 : System.Windows.Forms.Form
    
    {
        
        /// <summary>
        /// Downloader for the address now in the URL box, set by the lookup thread; it stays null
        /// until that lookup succeeds and is cleared on every text change.
        /// </summary>
        VideoDownloader current_download;
        /// <summary>
        /// Thumbnail address from the last successful lookup, used by Add.
        /// </summary>
        string thumbPath;
        MediaProvider mediaProvider;
        /// <summary>
        /// Lookup thread now running, if any; ReleaseVideoThread aborts it when the text changes
        /// and when the form closes.
        /// </summary>
        Thread videoTitleReaderThread = null;
        bool hasSet = false;
        /// <summary>
        /// Whether the advanced group is shown; read from settings here, flipped by the button and
        /// menu item, and written back in OnClosing.
        /// </summary>
        bool advanced = false;
        /// <summary>
        /// Computed once from the startup folder, e.g. "&lt;startup folder&gt;\Thumbnails" on
        /// Windows.
        /// </summary>
        public static string ThumbnailDirectory = Application.StartupPath + Path.DirectorySeparatorChar + "Thumbnails";
        public Form1()
        {

            // Thumbnails never outlive a run: the folder is created if missing, otherwise emptied,
            // and a file that cannot be deleted is only logged.
            if (!Directory.Exists(ThumbnailDirectory))
            {
                Directory.CreateDirectory(ThumbnailDirectory);
            }
            else // try to delete all the thumbnails
            {
                // Only files at the top level are listed, so subfolders are left alone.
                string[] files = Directory.GetFiles(ThumbnailDirectory);
                foreach (string file in files)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("error deletng thumbnail file " + file + "Reason: "+ e.Message);
                    }
                }
            }

            // Must run first, since SetSizeMode and the settings calls below read controls that it
            // creates.
            InitializeComponent();
            advanced = Settings.Instance.advanced_ode;
            SetSizeMode();
            videoListView1.parent = this;
            Settings.ApplySettings(this);
            VistaButton.SwitchColorScheme(this,Settings.Instance.color_scheme_Vbutton);
        }

        private void Form1_Load(object sender, EventArgs e)
        {


            // Dispose in the designer part removes this handler; without that, the singleton
            // handler would keep a reference to the form and call it after it is gone.
            VideoDownloadHandler.Instance.DownloadEnded += new EventHandler<DownloaderEventArgs>(Instance_DownloadEnded);
        }

        void Instance_DownloadEnded(object sender, DownloaderEventArgs e)
        {

            string title = "Notifycation";
            string text = "File " + e.Downloader.LocalFile + " finished ";
            // Raised on the download's thread, so the notice is shown on the UI thread.
            this.BeginInvoke((MethodInvoker)(() => MessageBox.Show(text, title)));

        }

        

        public void NewVideoDownload()
        {

        }
        /// <summary>
        /// Shared by the Add button and File &gt; Add. Clearing the URL box raises TextChanged,
        /// which sets current_download to null, so the same downloader cannot be added twice; the
        /// box is cleared even when nothing was added.
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            AddDownloadToList();
            txtURL.Text = String.Empty;
        }

        private void AddDownloadToList()
        {
            // The background title reader sets this, and each new address clears it, so it stays
            // null until the lookup for the current address has finished.
            if (current_download == null)
            {
                MessageBox.Show("Please try again in a few seconds");
                return;
            }
            
            // The downloader is handed over first, but Start runs only after its format and
            // LocalFile are set. With download folder "C:\Videos" and file name "clip.flv",
            // LocalFile becomes "C:\Videos\clip.flv".
            VideoDownloadHandler.Instance.AddVideo(current_download);
            current_download.desired_videoFormat = this.VideoFormat;
            current_download.LocalFile = Settings.Instance.download_folder + Path.DirectorySeparatorChar + txtFilename.Text;
            if (StartNow)
            {
                current_download.Start();
            }
            
            // Named after the local file without its extension, so "C:\Videos\clip.flv" gives
            // "Thumbnails\clip.jpg"; this runs whether or not the download was started, and the
            // bool result is ignored.
            downloadVideoThumbnail(thumbPath, ThumbnailDirectory + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(current_download.LocalFile) + ".jpg");
        }

        public bool StartNow { get { return chkStartNow.Checked; } }
        public VideoFormat VideoFormat { get { return videoFormatCtrl1.VideoFormat; } }
        public int Segments { get { return 5; } }
        public string DownloadDirectory
        {
            get
            {
                return Settings.Instance.download_folder;
            }
        }
        private void DisplayLogo(MediaProvider mediaProvider)
        {
        }
        /// <summary>
        /// Runs on every edit. Add may still be enabled from an earlier address, but
        /// current_download is null until the new lookup ends, so Add asks the user to wait.
        /// </summary>
        private void UrlTextBox_TextChanged(object sender, EventArgs e)
        {
            ReleaseVideoThread();
            current_download = null;
            // This local hides the field of the same name, and it is the one the lambda below
            // captures.
            MediaProvider mediaProvider = VideoDownloader.findMediaProvider((sender as TextBox).Text);
            // An unrecognised address disables both Add controls, clears the preview and hides the
            // wait control of an aborted lookup, and no lookup thread starts.
            if (mediaProvider == MediaProvider.None)
            {
                add_vistaButton1.Enabled = false;
                addToolStripMenuItem.Enabled = false;
                pictureBox1.Image = null;
                waitControl1.Visible = false;
                return;
                
            }
            DisplayLogo(mediaProvider);
             
            // The worker constructs the downloader, enables the Add controls, works out the
            // thumbnail address, and finally posts the title to the UI thread.
            videoTitleReaderThread = new Thread(new ParameterizedThreadStart((state) =>
            {
                object[] ar = state as object[];
                // The argument is a one-element array holding the URL text at the moment of the
                // change.
                string url = (string)ar[0];
                try
                {
                    current_download = new VideoDownloader(url, DownloadDirectory, mediaProvider);
                }
                catch (Exception ex)
                {
                    // A failed lookup hides the wait control; an aborted one leaves it to the
                    // lookup that replaced it.
                    if ((Thread.CurrentThread.ThreadState & System.Threading.ThreadState.AbortRequested) == 0)
                        this.BeginInvoke((MethodInvoker)(() => waitControl1.Visible = false));
                    MessageBox.Show(ex.Message);
                    return;
                }
                // EnableAddControls uses Invoke, so this thread waits until the UI thread has
                // enabled the controls.
                EnableAddControls(true);
                string title = current_download.title;
                thumbPath = VideoDownloader.GetThumbnailsPath(url, mediaProvider);
  
                // Get the title of the downloaded video and 
                // set it as the file name
                this.BeginInvoke((MethodInvoker)(() =>
                  {
                      // The title becomes the file name and UpdateFileExt then sets the extension,
                      // e.g. title "My clip" with format MP4 gives "My clip.mp4".
                      txtFilename.Text = title;
                      UpdateFileExt();
                      waitControl1.Visible = false;
                  }));
            }));

            // Shown before the thread starts; the worker hides it through BeginInvoke, which
            // cannot run until this handler has returned.
            waitControl1.Visible = true;
            videoTitleReaderThread.Start(new object[] { (sender as TextBox).Text });
            
        }

        internal delegate void EnableControlCallback(bool param);
        /// <summary>
        /// Callable from any thread: off the UI thread it calls itself again through Invoke.
        /// </summary>
        void EnableAddControls(bool enable)
        {
            if (this.add_vistaButton1.InvokeRequired)
            {
                EnableControlCallback set = new EnableControlCallback(EnableAddControls);
                this.Invoke(set, new Object[] { enable });
            }
            else
            {
                add_vistaButton1.Enabled = enable;
                addToolStripMenuItem.Enabled = enable;
            }
        }
        /// <summary>
        /// Replaces the extension with the lowercase format name, or ".flv" when the format is
        /// None; an empty name is left as is. "downloadfile.flv" with MP4 gives "downloadfile.mp4",
        /// and a title "a.b" gives "a.mp4".
        /// </summary>
        private void UpdateFileExt()
        {
            string filename = txtFilename.Text;
            if (!string.IsNullOrEmpty(filename))
            {
                if (videoFormatCtrl1.VideoFormat != VideoFormat.None)
                {
                    filename = Path.ChangeExtension(filename, "." + videoFormatCtrl1.VideoFormat.ToString().ToLower());
                }
                else
                {
                    filename = Path.ChangeExtension(filename, ".flv");
                }
                txtFilename.Text = filename;
            }

        }
        /// <summary>
        /// Only a live thread is aborted; the abort raises ThreadAbortException inside the worker,
        /// where its catch block checks AbortRequested.
        /// </summary>
        private void ReleaseVideoThread()
        {
            if (videoTitleReaderThread != null && videoTitleReaderThread.IsAlive)
            {
                videoTitleReaderThread.Abort();
                videoTitleReaderThread = null;
            }
        }

        #region events buttons
        

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The list commands pass straight through to videoListView1, which acts on its selected
        /// items, or on all of them for the All and Completed variants.
        /// </summary>
        private void pause_button_Click(object sender, EventArgs e)
        {
            videoListView1.Pause();
        }

        private void start_button_Click(object sender, EventArgs e)
        {
            videoListView1.StartSelections();
        }

        private void remove_button_Click(object sender, EventArgs e)
        {
            videoListView1.RemoveSelections();
        }

        private void pauseAll_button_Click(object sender, EventArgs e)
        {
            videoListView1.PauseAll();
        }

        private void remCompleted_button_Click(object sender, EventArgs e)
        {
            videoListView1.RemoveCompleted();
        }
        #endregion

        /// <summary>
        /// Shared by the Advanced button and Tools &gt; Advanced.
        /// </summary>
        private void advanced_button_Click(object sender, EventArgs e)
        {
            advanced = !advanced;
            SetSizeMode();
        }
        private void SetSizeMode()
        {
            if (advanced)
            {
                this.Height = LargeSize;

            }
            else
            {
                this.Height = SmallHeight;
            }

        }

        /// <summary>
        /// At designer values: 395 + 120 + 36 + 40 = 591, room for the whole advanced group.
        /// </summary>
        protected int LargeSize
        {
            get
            {
                return advanced_groupBox.Location.Y + advanced_groupBox.Height + MainMenuStrip.Height + 40;
            }
        }

        protected int SmallHeight
        {
            get
            {
                // Menu height and the window frame are added because the form height includes both.
                // At designer values: 316 + 39 + 36 + frame + 20, just below the Advanced button.
                return this.advanced_vistaButton1.Location.Y + this.advanced_vistaButton1.Height + MainMenuStrip.Height + (this.Height - this.ClientSize.Height) + 20;
            }
        }

        private void videoFormatCtrl1_Change(object sender, EventArgs e)
        {
            UpdateFileExt();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            ReleaseVideoThread();
        }

        private void txtURL_Leave(object sender, EventArgs e)
        {
            UpdateFileExt();
        }

        /// <summary>
        /// Settings are applied only when the dialog ends with OK, and the dialog is disposed on
        /// both paths.
        /// </summary>
        private void options_Click(object sender, EventArgs e)
        {
            OptionsForm fm = new OptionsForm();
            fm.ShowDialog();
            if (!fm.ok_clicked)
            {
                fm.Dispose();
                return;
            }
            VistaButton.SwitchColorScheme(this, fm.colorscheme);
            Settings.ApplySettings(this); 
            fm.Dispose();
            
            
        }

        /// <summary>
        /// Opens the finished file with its associated program; a download in any other state is
        /// ignored. With no selection the cast yields null, and the resulting exception is shown as
        /// a message.
        /// </summary>
        private void videoListView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VideoDownloader current_downloader = (videoListView1.SelectedItem as VideoDownloader);
            try
            {

                if (current_downloader.State != DownloaderState.Ended)
                    return;
                string file = current_downloader.LocalFile;
                Process.Start(file);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

       /// <summary>
       /// Returns false and logs to the console if the download throws.
       /// </summary>
       private bool downloadVideoThumbnail(string url, string file)
        {
            try
            {
                FileDownloader fd = new FileDownloader();
                fd.Download(url, file);

            }
            catch (Exception e)
            {
                Console.WriteLine("Can't download thumbnail at " + url + e.Message);
                return false;
            }
            return true;
        }

        private void videoListView1_MouseHover(object sender, EventArgs e)
        {
            
        }

        private void videoListView1_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Finds properties by case-insensitive name through reflection, sets each match, ignores
        /// unknown names, and moves the call to the control's thread when needed.
        /// </summary>
        private void SetControlPropertyValue(Control oControl, string propName, object propValue)
        {
            if (oControl.InvokeRequired)
            {
                SetControlValueCallback SetCallback = new SetControlValueCallback(SetControlPropertyValue);
                oControl.Invoke(SetCallback, new object[] { oControl, propName, propValue });
            }
            else
            {
                Type t = oControl.GetType();
                PropertyInfo[] props = t.GetProperties();
                foreach (PropertyInfo p in props)
                {
                    if (p.Name.ToUpper() == propName.ToUpper())
                    {
                        p.SetValue(oControl, propValue, null);
                    }
                }
            }
        }

        private void toolStripContainer1_ContentPanel_Load(object sender, EventArgs e)
        {

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripContainer1_TopToolStripPanel_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            // The rectangle spans the container's width and the form's height, so it covers the
            // whole top panel.
            Rectangle rect = new Rectangle(0, 0, toolStripContainer1.Width, this.Height);
            System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                Color.FromArgb(255, 233, 236, 250),
                Color.FromArgb(255, 244, 247, 252),
                System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            g.FillRectangle(brush, rect);
            // The brush is disposed after each paint.
            brush.Dispose();
        }

        private void toolStripContainer1_TopToolStripPanel_Resize(object sender, EventArgs e)
        {
            // Invalidating forces the gradient to be redrawn to match the new width.
            toolStripContainer1.Invalidate();
        }

        private void openDownloadFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the folder in the shell; any failure is ignored.
                Process.Start(Settings.Instance.download_folder);
            }
            catch
            {
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About a = new About();
            a.ShowDialog();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Settings are written only when the advanced choice has changed since they were
            // loaded.
            if (Settings.Instance.advanced_ode != advanced)
            {
                Settings.Instance.advanced_ode = advanced;
                Settings.SaveSettings();
            }
            try
            {
                // Opens a web page through the shell on every close; failures are ignored.
                Process.Start("http://getvideo.example/mainpage/main.html"); 
            }
            catch { }
            base.OnClosing(e);
            
        }

        private void txtURL_KeyDown(object sender, KeyEventArgs e)
        {
            // Requires Control alone, so Ctrl+Shift+A does not select all.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.A)
            {
                ((TextBox)sender).SelectAll();
            }
        }


        
    }
}
