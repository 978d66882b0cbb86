// Stand-in for the video format chooser of another project, which no registry serves: FLV or MP4
// as two radio buttons, raising Change when the choice changes.
using System;
using System.Drawing;
using System.Windows.Forms;
using VideoDownloaderLib;

namespace MyDownloader.Extension.Video.UI
{
    public class VideoFormatCtrl : UserControl
    {
        private readonly RadioButton flv = new RadioButton { Text = "FLV", Location = new Point(0, 0), Checked = true };
        private readonly RadioButton mp4 = new RadioButton { Text = "MP4", Location = new Point(0, 28) };

        public event EventHandler Change;

        public VideoFormatCtrl()
        {
            mp4.CheckedChanged += delegate
            {
                if (Change != null)
                    Change(this, EventArgs.Empty);
            };
            Controls.Add(flv);
            Controls.Add(mp4);
        }

        public VideoFormat VideoFormat
        {
            get { return mp4.Checked ? VideoFormat.MP4 : VideoFormat.FLV; }
            set
            {
                mp4.Checked = value == VideoFormat.MP4;
                flv.Checked = !mp4.Checked;
            }
        }
    }
}
