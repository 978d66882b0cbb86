using System.Net;

namespace VideoDownloaderLib
{
    /// <summary>
    /// Fetches one whole file, such as a thumbnail; a failure throws.
    /// </summary>
    public class FileDownloader
    {
        public void Download(string url, string file)
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(url, file);
            }
        }
    }
}
