/*
 * Keeps one process-wide list of downloads and raises added, removed and ended events about them.
 * Each change to the list is made under a lock on the list itself, and events are raised after the
 * lock is released. Bulk operations loop over a copied array, so RemoveDownload can change the
 * list while ClearEnded is iterating. Ended events come from VideoDownloader's worker thread
 * through OnDownloadEnded, and only for a download that finished without a pause or an error.
 */
using System;
using System.Collections.Generic;

namespace VideoDownloaderLib
{
    /// <summary>
    /// The list of downloads. Its events are raised on whatever thread the work is on.
    /// </summary>
    public class VideoDownloadHandler
    {
        public static readonly VideoDownloadHandler Instance = new VideoDownloadHandler();

        public readonly List<VideoDownloader> Downloads = new List<VideoDownloader>();

        public event EventHandler<DownloaderEventArgs> DownloadAdded;
        public event EventHandler<DownloaderEventArgs> DownloadRemoved;
        public event EventHandler<DownloaderEventArgs> DownloadEnded;

        public void AddVideo(VideoDownloader d)
        {
            lock (Downloads)
                Downloads.Add(d);
            Raise(DownloadAdded, d);
        }

        public void RemoveDownload(VideoDownloader d)
        {
            // Pause only sets a flag that the worker checks at its next block, and this call does
            // not wait for the worker to stop.
            d.Pause();
            lock (Downloads)
                Downloads.Remove(d);
            Raise(DownloadRemoved, d);
        }

        public void ClearEnded()
        {
            // Only Ended is matched, so downloads in EndedWithError stay in the list.
            foreach (VideoDownloader d in Snapshot())
                if (d.State == DownloaderState.Ended)
                    RemoveDownload(d);
        }

        public void PauseAll()
        {
            foreach (VideoDownloader d in Snapshot())
                d.Pause();
        }

        internal void OnDownloadEnded(VideoDownloader d)
        {
            Raise(DownloadEnded, d);
        }

        private VideoDownloader[] Snapshot()
        {
            lock (Downloads)
                return Downloads.ToArray();
        }

        private void Raise(EventHandler<DownloaderEventArgs> handler, VideoDownloader d)
        {
            // The event's value was copied into this parameter, so a subscriber leaving between
            // the check and the call cannot make it null.
            if (handler != null)
                handler(this, new DownloaderEventArgs(d));
        }
    }
}
