/*
 * Shows the running assembly's name and version in a fixed-size dialog that its OK button closes.
 */
using System.Reflection;
using System.Windows.Forms;

namespace minidownloader
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            name_label.Text = name.Name + " " + name.Version;
        }
    }
}
