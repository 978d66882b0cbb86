using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace VideoDownloaderLib
{
    /// <summary>
    /// One video of a video page: its title, read when it is created, and the download of the file
    /// into LocalFile on a background thread.
    /// </summary>
    public class VideoDownloader
    {
        public string title;
        public string LocalFile;
        public VideoFormat desired_videoFormat;

        private readonly string videoId;
        private volatile bool pauseRequested;
        private volatile DownloaderState state = DownloaderState.NeedToStart;
        private double progress;

        /// <summary>
        /// Reads the watch page, so a page that can't be read throws here.
        /// </summary>
        public VideoDownloader(string url, string downloadDirectory, MediaProvider mediaProvider)
        {
            videoId = VideoId(url);
            string page;
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                page = client.DownloadString("http://www.youtube.com/watch?v=" + videoId);
            }
            Match m = Regex.Match(page, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            title = HttpUtility.HtmlDecode(m.Groups[1].Value).Trim();
            LocalFile = Path.Combine(downloadDirectory, title + ".flv");
        }

        public DownloaderState State { get { return state; } }

        /// <summary>
        /// From 0 to 100, following the bytes received.
        /// </summary>
        public double Progress { get { return progress; } }

        /// <summary>
        /// YouTube for an http address on youtube.com, with or without www., whose query holds v=ID.
        /// </summary>
        public static MediaProvider findMediaProvider(string url)
        {
            return VideoId(url) == null ? MediaProvider.None : MediaProvider.YouTube;
        }

        public static string GetThumbnailsPath(string url, MediaProvider mediaProvider)
        {
            return "http://img.youtube.com/vi/" + VideoId(url) + "/default.jpg";
        }

        private static string VideoId(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.Scheme != Uri.UriSchemeHttp
                || (uri.Host != "youtube.com" && uri.Host != "www.youtube.com"))
                return null;
            string id = HttpUtility.ParseQueryString(uri.Query)["v"];
            return string.IsNullOrEmpty(id) ? null : id;
        }

        /// <summary>
        /// Does nothing on a working or ended download. A paused one goes on from the length of its
        /// partial file.
        /// </summary>
        public void Start()
        {
            lock (this)
            {
                if (state == DownloaderState.Working || state == DownloaderState.Ended)
                    return;
                bool resume = state == DownloaderState.Paused;
                pauseRequested = false;
                state = DownloaderState.Working;
                Thread worker = new Thread(() => Download(resume));
                worker.IsBackground = true;
                worker.Start();
            }
        }

        /// <summary>
        /// A working download stops at its next block and keeps its partial file.
        /// </summary>
        public void Pause()
        {
            if (state == DownloaderState.Working)
                pauseRequested = true;
        }

        private void Download(bool resume)
        {
            try
            {
                string url = "http://www.youtube.com/get_video?video_id=" + videoId;
                if (desired_videoFormat == VideoFormat.MP4)
                    url += "&fmt=18";
                long received = resume && File.Exists(LocalFile) ? new FileInfo(LocalFile).Length : 0;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                if (received > 0)
                    request.AddRange(received);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode != HttpStatusCode.PartialContent)
                        received = 0;
                    long total = received + response.ContentLength;
                    using (Stream input = response.GetResponseStream())
                    using (FileStream output = new FileStream(LocalFile, received > 0 ? FileMode.Append : FileMode.Create))
                    {
                        byte[] buffer = new byte[8192];
                        int n;
                        while (!pauseRequested && (n = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, n);
                            received += n;
                            if (total > 0)
                                progress = 100.0 * received / total;
                        }
                    }
                }
                if (pauseRequested)
                {
                    state = DownloaderState.Paused;
                    return;
                }
                progress = 100;
                state = DownloaderState.Ended;
            }
            catch (Exception e)
            {
                Console.WriteLine("Download of " + LocalFile + " failed: " + e.Message);
                state = DownloaderState.EndedWithError;
                return;
            }
            VideoDownloadHandler.Instance.OnDownloadEnded(this);
        }
    }
}
