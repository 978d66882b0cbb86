// Stand-in for the wait indicator of another project, which no registry serves: shows its Text while
// visible.
namespace MyDownloader.Core.UI
{
    public class WaitControl : System.Windows.Forms.Label
    {
    }
}
