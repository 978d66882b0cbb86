/*
 * Tests VideoDownloaderLib end to end. The constructor looks up a title and a local path, and
 * Start downloads in the background. Each test therefore polls with WaitFor until the state or
 * progress changes, then compares the saved file byte for byte with the matching file under
 * Videos. VideoDownloadHandler.Instance is shared across tests, so event handlers and added
 * downloads are removed in finally blocks. Parallel runs are disabled so one test never sees
 * another test's events.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using VideoDownloaderLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace minidownloader.Tests
{
    /// <summary>
    /// VideoDownloaderLib as Form1 uses it, against the stand-in site that run.sh starts.
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// Clip1 has both flv and mp4 files; Clip2 has only flv, which is why its mp4 request ends
        /// in error.
        /// </summary>
        public const string Clip1 = "http://www.youtube.com/watch?v=sampleclip1";
        public const string Clip2 = "http://youtube.com/watch?v=sampleclip2";
        /// <summary>
        /// Goes four directory levels up from the folder holding the test assembly, then into
        /// stubs/videos.
        /// </summary>
        public static readonly string Videos = Path.GetFullPath(Path.Combine(
            Path.GetDirectoryName(typeof(LibraryTests).Assembly.Location), "../../../../stubs/videos"));

        /// <summary>
        /// xUnit builds a new instance per test, so each test writes into its own unique temp
        /// folder and file names never collide.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        /// <summary>
        /// Polls every 5 ms and fails the test with "timed out" once 30 seconds pass without done
        /// returning true.
        /// </summary>
        internal static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(5);
            }
        }

        [Fact]
        public void LookUpReadsTheTitleAndFailsForAnUnknownVideo()
        {
            VideoDownloader d = new VideoDownloader(Clip1, folder, MediaProvider.YouTube);
            Assert.Equal("Test pattern & tone", d.title);
            // By default the local file is the folder plus the looked-up title, with the ampersand
            // kept, plus ".flv".
            Assert.Equal(Path.Combine(folder, "Test pattern & tone.flv"), d.LocalFile);
            // An unknown video id makes the lookup inside the constructor throw a WebException or
            // a subclass of it.
            Assert.ThrowsAny<WebException>(() => new VideoDownloader(Clip1 + "x", folder, MediaProvider.YouTube));
        }

        [Fact]
        public void DownloadEndsWithTheServedBytesAndRaisesDownloadEnded()
        {
            VideoDownloader d = new VideoDownloader(Clip1, folder, MediaProvider.YouTube);
            VideoDownloader ended = null;
            EventHandler<DownloaderEventArgs> handler = (s, e) => ended = e.Downloader;
            // Subscribes before Start so a fast download cannot end before the handler is
            // attached.
            VideoDownloadHandler.Instance.DownloadEnded += handler;
            try
            {
                d.Start();
                WaitFor(() => ended != null);
            }
            finally
            {
                VideoDownloadHandler.Instance.DownloadEnded -= handler;
            }
            Assert.Same(d, ended);
            Assert.Equal(DownloaderState.Ended, d.State);
            Assert.Equal(100, d.Progress);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Videos, "sampleclip1.flv")), File.ReadAllBytes(d.LocalFile));
        }

        [Fact]
        public void Mp4FetchesTheMp4FileAndAMissingFormatEndsInError()
        {
            VideoDownloader d = new VideoDownloader(Clip1, folder, MediaProvider.YouTube);
            // The format must be chosen before Start to take effect.
            d.desired_videoFormat = VideoFormat.MP4;
            d.Start();
            WaitFor(() => d.State == DownloaderState.Ended);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Videos, "sampleclip1.mp4")), File.ReadAllBytes(d.LocalFile));

            VideoDownloader missing = new VideoDownloader(Clip2, folder, MediaProvider.YouTube);
            missing.desired_videoFormat = VideoFormat.MP4;
            missing.Start();
            WaitFor(() => missing.State == DownloaderState.EndedWithError);
        }

        [Fact]
        public void StopAndStartFinishTheSameFile()
        {
            VideoDownloader d = new VideoDownloader(Clip1, folder, MediaProvider.YouTube);
            d.Start();
            // Pausing only after some bytes arrive lets the test check a partial file.
            WaitFor(() => d.Progress > 0);
            d.Pause();
            WaitFor(() => d.State == DownloaderState.Paused);
            long partial = new FileInfo(d.LocalFile).Length;
            Assert.InRange(d.Progress, 0.1, 99.9);
            // Progress is a percentage of the source size. For a 1000-byte source at 25.0, the
            // file on disk must be 250 bytes.
            Assert.Equal(partial, (long)Math.Round(d.Progress / 100 * new FileInfo(Path.Combine(Videos, "sampleclip1.flv")).Length));

            // Calling Start after Pause continues the same file, and the finished bytes must match
            // the whole source.
            d.Start();
            WaitFor(() => d.State == DownloaderState.Ended);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Videos, "sampleclip1.flv")), File.ReadAllBytes(d.LocalFile));
        }

        [Fact]
        public void ClearEndedRemovesOnlyTheEndedDownloads()
        {
            VideoDownloadHandler handler = VideoDownloadHandler.Instance;
            VideoDownloader done = new VideoDownloader(Clip2, folder, MediaProvider.YouTube);
            VideoDownloader working = new VideoDownloader(Clip1, folder, MediaProvider.YouTube);
            handler.AddVideo(done);
            handler.AddVideo(working);
            done.Start();
            WaitFor(() => done.State == DownloaderState.Ended);
            working.Start();
            WaitFor(() => working.Progress > 0);

            int removed = 0;
            // Fails if ClearEnded removes anything but the finished download.
            EventHandler<DownloaderEventArgs> count = (s, e) => { Assert.Same(done, e.Downloader); removed++; };
            handler.DownloadRemoved += count;
            try
            {
                handler.ClearEnded();
            }
            finally
            {
                handler.DownloadRemoved -= count;
                // Removes the still-running download so later tests using the shared handler do
                // not see it.
                handler.RemoveDownload(working);
            }
            Assert.Equal(1, removed);
            Assert.DoesNotContain(done, handler.Downloads);
        }

        [Theory]
        [InlineData(Clip1, MediaProvider.YouTube)]
        [InlineData("http://youtube.com/watch?feature=x&v=abc", MediaProvider.YouTube)]
        [InlineData("http://www.youtube.com/watch?v=", MediaProvider.None)]
        [InlineData("http://www.youtube.com/watch", MediaProvider.None)]
        [InlineData("http://vimeo.com/watch?v=abc", MediaProvider.None)]
        [InlineData("www.youtube.com/watch?v=abc", MediaProvider.None)]
        [InlineData("", MediaProvider.None)]
        public void FindMediaProviderKnowsYouTubeWatchAddresses(string url, MediaProvider expected)
        {
            Assert.Equal(expected, VideoDownloader.findMediaProvider(url));
        }
    }
}
