/*
 * Shared small types for the download library: the site an address belongs to, the file format to
 * fetch, where a download stands, and the event data naming which download an event concerns.
 */
using System;

namespace VideoDownloaderLib
{
    public enum MediaProvider { None, YouTube }

    public enum VideoFormat { None, FLV, MP4 }

    public enum DownloaderState { NeedToStart, Working, Paused, Ended, EndedWithError }

    public class DownloaderEventArgs : EventArgs
    {
        public DownloaderEventArgs(VideoDownloader downloader)
        {
            Downloader = downloader;
        }

        public VideoDownloader Downloader { get; private set; }
    }
}
