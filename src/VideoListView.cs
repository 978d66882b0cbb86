/*
 * Shows the downloads held by the shared VideoDownloadHandler as owner-drawn list rows, each with
 * a file name, a state and a progress bar, and lets the user act on the selected ones. Handler
 * events add and remove rows, and BeginInvoke moves that work onto the UI thread. A one-second
 * timer compares each row's progress and state with snapshots kept in two lists parallel to Items,
 * and repaints when either differs. Rows are painted through an off-screen bitmap in OnDrawItem,
 * while OnPaint and OnPaintBackground do nothing. Selecting or hovering a row loads its thumbnail
 * into the parent form's picture box, so previews need parent to be set.
 */
namespace minidownloader
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Threading;
    using System.IO;
    using System.Drawing.Drawing2D;
    using VideoDownloaderLib;

    public class VideoListView : System.Windows.Forms.ListBox{
        #region Fields

        private System.Drawing.Brush backBrush;

        private System.Drawing.StringFormat centeredStringFormat;

        /// <summary>
        /// Owning form whose pictureBox1 receives previews; it must be assigned before any preview
        /// can appear.
        /// </summary>
        public Form1 parent;
         
        private System.Drawing.Brush progressBarBackgroundBrush;

        private System.Drawing.Brush progressBarBrush;

        private Preview preview = new Preview();

        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        private System.Drawing.Brush selectionBrush;

        private readonly System.Drawing.Brush fontBrush;

        /// <summary>
        /// Snapshots of each row's last seen progress and state. AddDownload appends to them in the
        /// same order as Items, and NeedsUpdate reads them by row index.
        /// </summary>
        List<double> OldProgress=new List<double>();
        List<DownloaderState> OldDownloaderState = new List<DownloaderState>();
        private StringFormat middleStringFormat;

        private System.ComponentModel.IContainer components = null;

        #endregion Fields

        #region Constructors (1)

        public VideoListView()
        {
            InitializeComponent();

                // Opaque, together with the empty OnPaint and OnPaintBackground below, leaves all
                // drawing to OnDrawItem, which covers each row completely.
                this.SetStyle(ControlStyles.Opaque, true);
            
            // Rows are buffered by hand through a per-row bitmap in OnDrawItem instead.
            DoubleBuffered = false;

            // These events can arrive from other threads, so the handlers below move their work to
            // the UI thread. Dispose detaches them, because the static handler instance would
            // otherwise keep this control referenced.
            VideoDownloadHandler.Instance.DownloadAdded += new EventHandler<DownloaderEventArgs>(Instance_DownloadAdded);
            VideoDownloadHandler.Instance.DownloadRemoved += new EventHandler<DownloaderEventArgs>(Instance_DownloadRemoved);
            VideoDownloadHandler.Instance.DownloadEnded += new EventHandler<DownloaderEventArgs>(Instance_DownloadEnded);

            // Gradient brushes tile outside their rectangle. With a height of ItemHeight (32), the
            // vertical gradients restart every row, since each row is drawn into its own bitmap
            // starting at y 0. The progress brushes repeat every 15 px.
            Rectangle r = new Rectangle(0, 0, Width, ItemHeight);
            backBrush = new SolidBrush(BackColor);
            selectionBrush = new LinearGradientBrush(r, Color.LightGreen, Color.DarkGreen, LinearGradientMode.Vertical);
            backBrush = new LinearGradientBrush(r, Color.LightPink, Color.Pink, LinearGradientMode.Vertical);
            fontBrush = new LinearGradientBrush(r, Color.Black, Color.DarkBlue, LinearGradientMode.ForwardDiagonal);
            progressBarBrush = new LinearGradientBrush(new Rectangle(0, 0, 15, 15), Color.Brown, Color.Orange, LinearGradientMode.ForwardDiagonal);
            progressBarBackgroundBrush = new LinearGradientBrush(new Rectangle(0,0,15,15), Color.LightPink, Color.Pink, LinearGradientMode.Vertical);

            // Rows for downloads that already exist when the control is built; later downloads
            // arrive through DownloadAdded.
            for (int i = 0; i < VideoDownloadHandler.Instance.Downloads.Count; i++) {
                AddDownload(VideoDownloadHandler.Instance.Downloads[i]);
            }
            centeredStringFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, };
            middleStringFormat = new StringFormat() {LineAlignment = StringAlignment.Center };
            timer.Tick += new EventHandler(timerTick);
            // Once a second, timerTick checks every row for changed progress or state.
            timer.Interval = 1000;
            timer.Start();

            // Hover previews run from OnMouseMove through this event to OnMouseOverItem.
            MouseOverItem += new MouseOverItemDel(OnMouseOverItem);
        }

        #endregion Constructors

        #region Delegates and Events 

        /// <summary>
        /// Raised on every mouse move with the row index under the pointer, or -1 when the pointer
        /// is below the last row.
        /// </summary>
        public event MouseOverItemDel MouseOverItem;

        #endregion Delegates and Events

        #region Methods

        // Public Methods 

        public void Pause() {
            DownloadsAction(delegate(VideoDownloader d) {
                d.Pause();
            });
        }


        public void StartSelections() {
            DownloadsAction(delegate(VideoDownloader d) {
                d.Start();
            });
        }

        public void PauseAll() {
            VideoDownloadHandler.Instance.PauseAll();
        }

        public void RemoveSelections() {
            // Runs only on Yes. Both handlers are detached during the loop, so that if
            // RemoveDownload raises DownloadRemoved, Instance_DownloadRemoved does not queue
            // another removal for these rows. The finally block reattaches them even if a removal
            // throws, then runs the selection handler once.
            if (MessageBox.Show("Are you sure that you want to remove selected downloads?",
                  "Attentio!!!n",  MessageBoxButtons.YesNo,  MessageBoxIcon.Question) == DialogResult.Yes) {
                try {
                    SelectedIndexChanged -= new EventHandler(VideoListView_SelectedIndexChanged);
                    VideoDownloadHandler.Instance.DownloadRemoved -= new EventHandler<DownloaderEventArgs>(Instance_DownloadRemoved);
                    DownloadsAction(delegate(VideoDownloader d) {
                        Items.Remove(d);
                        VideoDownloadHandler.Instance.RemoveDownload(d);
                    });
                } finally {
                    SelectedIndexChanged += new EventHandler(VideoListView_SelectedIndexChanged);
                    VideoListView_SelectedIndexChanged(null, null);
                    VideoDownloadHandler.Instance.DownloadRemoved += new EventHandler<DownloaderEventArgs>(Instance_DownloadRemoved);
                }
            }
        }

        public void RemoveCompleted() {
            // BeginUpdate holds off repainting while the handler clears finished downloads, and
            // finally ensures EndUpdate runs even if that throws.
            BeginUpdate();
            try{
            VideoDownloadHandler.Instance.ClearEnded();
            }
            finally {
                EndUpdate();
            }
        }

        /// <summary>
        /// The new brushes take effect the next time a row is drawn.
        /// </summary>
        public void SetBrushes(Brush backB, Brush selectB) {
            backBrush = backB;
            selectionBrush = selectB;

        }

        // Private Methods 

        private void AddDownload(VideoDownloader d) {
            // Every item is a VideoDownloader, and the casts elsewhere rely on that.
            Items.Add(d);
            // The snapshot lists grow in step with Items, so index i names the same download in
            // all three.
            OldDownloaderState.Add(d.State);
            OldProgress.Add(d.Progress);
            // Selecting the new row fires OnSelectedIndexChanged, which previews its thumbnail;
            // Update then paints at once.
            SelectedIndex = Items.Count - 1;
            Select();
            Update();
        }

        private void DownloadsAction(ActionDownloader action) {
            // Does nothing when no row is selected.
            if (this.SelectedItems.Count > 0) {
                try {
                    // BeginUpdate suppresses repaints while many rows change, and the finally
                    // block runs EndUpdate even if an action throws.
                    BeginUpdate();
                    SelectedIndexChanged -= new EventHandler(VideoListView_SelectedIndexChanged);
                    // SelectedIndices is walked from last to first, so an action that removes its
                    // own row, as in RemoveSelections, does not shift the lower entries still to
                    // be visited.
                    for (int i = SelectedIndices.Count - 1; i >= 0; i--) {
                        VideoDownloader d = (VideoDownloader)Items[SelectedIndices[i]];
                        action(d);
                    }
                    SelectedIndexChanged += new EventHandler(VideoListView_SelectedIndexChanged);
                    // The selection handler runs once by hand after the batch rather than once per
                    // change.
                    VideoListView_SelectedIndexChanged(null, null);
                } finally {
                    this.EndUpdate();
                }
            }
        }

        private void DrawProgressBar(Graphics g, Rectangle bigRect, double progress) {
            #region Progress bar
            // The bar takes the right quarter of the row, ends 6 px from its right edge and is
            // inset 3 px top and bottom. For a 400 x 32 row, pw is 100 and w is 294, so the bar is
            // 100 x 26 at (294, 3).
            int w = bigRect.Right - bigRect.Width / 4 - 6;
            int pw = bigRect.Width / 4;
            Rectangle bar = new Rectangle(w, bigRect.Top + 3,
                pw , bigRect.Height - 6);
            // The bar is drawn into its own bitmap, so the fill, the text centering and the brush
            // tiling are all relative to the bar.
            Bitmap t = new Bitmap(bar.Width, bar.Height);
            Graphics tg = Graphics.FromImage(t);
            tg.FillRectangle(progressBarBackgroundBrush, 0, 0, t.Width, t.Height);

            // At 50% on a 100 px bar the fill is (100 - 10) * 0.5 = 45 px wide, starting 5 px in.
            Rectangle RProgress = new Rectangle(5, 5, (int)((t.Width-10) * (progress / 100.0)), t.Height-10);

            tg.FillRectangle(progressBarBrush, RProgress);
            // The label truncates progress, so 99.9 shows as 99%.
            tg.DrawString(((int)progress).ToString() + "%", Font, fontBrush, new Rectangle(0, 0, t.Width, t.Height), centeredStringFormat);
            tg.Dispose();
            g.DrawImage(t, bar);
            t.Dispose();
            #endregion Progress bar
        }

        protected override void OnSelectedIndexChanged(EventArgs e) {
            base.OnSelectedIndexChanged(e);
            // SelectedIndex is -1 when nothing is selected, and ShowPreview ignores that value.
            ShowPreview(SelectedIndex);

        }

        private void ShowPreview(int index) {
            if (index < 0 || index > Items.Count-1)
                return;
            VideoDownloader d = (VideoDownloader)Items[index];
            if (d == null)
                return;
            // For clip.mp4 this looks for clip.jpg in Form1.ThumbnailDirectory. A missing or
            // unreadable thumbnail leaves the previous image in place; a replaced one is disposed.
            string tn = Form1.ThumbnailDirectory + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(d.LocalFile) + ".jpg";

                    if (File.Exists(tn)) {
                        try {
                            // The previous image is read first so it can be disposed once the new
                            // one is shown.
                            Image old = parent.pictureBox1.Image;
                            parent.pictureBox1.Image = new Bitmap(tn);
                            if (old != null)
                                old.Dispose();

                        } catch (Exception e) {
                            // Failures are only written to the console.
                            Console.WriteLine("eror displayng thumbnail " + tn + "  " + e.Message);
                        }
                    }
             
        }

        /// <summary>
        /// Walks rows from TopIndex and returns the first whose bottom edge is at or below the
        /// pointer. With ItemHeight 32, TopIndex 2 and Y 40, the first row checked ends at 32 and
        /// the next at 64, so 3 is returned. The result is -1 below the last row.
        /// </summary>
        private int GetIndexItemUnderMouse(Point mpos) {
            int itemTop = this.ClientRectangle.Top;
            for (int i = TopIndex; i < Items.Count; i++) {
                if (itemTop + ItemHeight >= mpos.Y)
                    return i;
                itemTop += ItemHeight;
            }
            return -1;
        }

        private VideoDownloader GetItemUnderMouse(Point mpos) {
            // Shifts mpos.Y by a fixed 38 and by the parent's and this control's Y positions, then
            // runs the same row walk as GetIndexItemUnderMouse, returning null past the last row.
            int mouseAbsY = mpos.Y-38 - parent.Location.Y -this.Location.Y;
            int itemTop = this.ClientRectangle.Top;
            for (int i = TopIndex; i < Items.Count; i++) {
                int t = itemTop + ItemHeight;
                if (t >= mouseAbsY)
                    return (VideoDownloader)Items[i];
                itemTop  = t;
            }
            return null;
        }

        /// <summary>
        /// Returns true when the row's progress or state differs from its snapshot, and refreshes
        /// the snapshot in that case, so each change is reported only once.
        /// </summary>
        private bool NeedsUpdate(int index)
        {
         VideoDownloader d = (VideoDownloader)Items[index];

         if (OldProgress[index] != d.Progress || OldDownloaderState[index] != d.State)
         {
             OldDownloaderState[index] = d.State;
             OldProgress[index] = d.Progress;
             return true;
         }
         return false;
        }

        private void ShowThumbnail(Image img) {
            parent.pictureBox1.Image = img;
        }

        private void timerTick(object sender, EventArgs e) {
            if(Items.Count==0)
                return;
            for(int i=0;i<Items.Count;i++)
                if(NeedsUpdate(i))
                {
                    // A single Invalidate repaints every row, so the loop stops at the first
                    // change. Later rows keep stale snapshots and trigger another repaint on the
                    // next tick.
                    Invalidate();
                    return;
                }
        }

        #region Events handlers
      
        private void Instance_DownloadAdded(object sender, DownloaderEventArgs e) {
            // BeginInvoke needs a window handle, so before one exists the row is added directly on
            // the calling thread.
            if (IsHandleCreated) {
                BeginInvoke(new MethodInvoker(
                    delegate() {
                        AddDownload(e.Downloader);
                    })
                    );
            } else
                AddDownload(e.Downloader);
        }

        /// <summary>
        /// Subscribed but empty; finished downloads are repainted when the timer sees their state
        /// change.
        /// </summary>
        private void Instance_DownloadEnded(object sender, DownloaderEventArgs e) {

        }

        private void Instance_DownloadRemoved(object sender, DownloaderEventArgs e) {
            // The removal is queued to the UI thread. RemoveSelections detaches this handler while
            // it removes rows itself.
            BeginInvoke(new MethodInvoker(
                        delegate() {
                            Items.Remove(e.Downloader);
                        }));
        }


        /// <summary>
        /// Attached in InitializeComponent and detached and reattached around the batches in
        /// RemoveSelections and DownloadsAction.
        /// </summary>
        private void VideoListView_SelectedIndexChanged(object sender, EventArgs e) {
        }
       
#endregion events handlers

        /// <summary>
        /// The operation DownloadsAction applies to each selected download.
        /// </summary>
        private delegate void ActionDownloader(VideoDownloader downloader);

        public void OnMouseOverItem(object sender, int index) {
            // -1 means the pointer is below the last row.
            if (index < 0) return;
            ShowPreview(index);
        }
        
        #endregion Methods


        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The static handler instance holds these subscriptions, so without detaching it
                // would keep this control reachable and keep calling its handlers.
                VideoDownloadHandler.Instance.DownloadAdded -= new EventHandler<DownloaderEventArgs>(Instance_DownloadAdded);
                VideoDownloadHandler.Instance.DownloadRemoved -= new EventHandler<DownloaderEventArgs>(Instance_DownloadRemoved);
                VideoDownloadHandler.Instance.DownloadEnded -= new EventHandler<DownloaderEventArgs>(Instance_DownloadEnded);
                timer.Dispose();
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // VideoListView
            // 
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ItemHeight = 32;
            this.Size = new System.Drawing.Size(120, 68);
            this.SelectedIndexChanged += new System.EventHandler(this.VideoListView_SelectedIndexChanged);
            this.ResumeLayout(false);

        }

        protected override void OnPaint(PaintEventArgs pe) {
        }
        #endregion Component Designer generated code

        /// <summary>
        /// Left empty so the background is not erased before rows are drawn; each row's bitmap
        /// covers its full bounds.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent) {
        }

        
        protected override void OnDrawItem(DrawItemEventArgs e) {
            // Each row is built in an off-screen bitmap the size of e.Bounds and copied with one
            // DrawImage, which keeps flicker down while DoubleBuffered is off.
            Bitmap b = new Bitmap(e.Bounds.Width, e.Bounds.Height);
            Graphics g = Graphics.FromImage(b);
            // Index is -1 when there is no item to draw; only the bitmap and its Graphics are
            // released.
            if (e.Index < 0) {
                g.Dispose();
                b.Dispose();
                return;
            }

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
                g.FillRectangle(selectionBrush, 0, 0, b.Width, b.Height);
            } else {
                g.FillRectangle(backBrush, 0, 0, b.Width, b.Height);
            }

            VideoDownloader d = (VideoDownloader)Items[e.Index];
            // The file name takes the left half, the centered state the next quarter and the
            // progress bar the right quarter. At a width of 400 these start at 0, 200 and 294.
            Rectangle r = new Rectangle(0, 0, (int)(b.Width * 0.5), b.Height);
            g.DrawString(Path.GetFileName(d.LocalFile), Font, fontBrush, r, middleStringFormat);
            r = new Rectangle(r.Right, r.Top,(int)(b.Width*0.25), b.Height);
            g.DrawString(d.State.ToString(), Font, fontBrush, r, centeredStringFormat);

            DrawProgressBar(g, new Rectangle(0, 0, b.Width, b.Height), d.Progress);
            g.Dispose();
            e.Graphics.DrawImage(b, e.Bounds.Left, e.Bounds.Top);
            b.Dispose();
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            // The constructor subscribes OnMouseOverItem, so the event always has a handler here.
            MouseOverItem(this, GetIndexItemUnderMouse(e.Location));
        }

        protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e) {
            VideoDownloader d = (VideoDownloader)SelectedItem;
            if (d == null) return;
            // Progress at or above 100 counts as finished. Process.Start on the file path opens it
            // with its associated program, and any failure is shown in a message box.
            if (d.Progress >= 100)
                try {
                    Process.Start(d.LocalFile);
                } catch (Exception ex) { MessageBox.Show("Error opening local file "+ex.Message); }
        }
    }
}
