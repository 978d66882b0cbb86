/*
 * Edits the download folder and button colour scheme, starting from the shared Settings and
 * writing back only on OK. The combo box holds every ColorScheme value as an item, so the saved
 * scheme can be selected directly. OK saves the settings to disk and sets ok_clicked for the
 * caller, while Cancel closes through its designer DialogResult without touching Settings.
 */
using System;
using System.Windows.Forms;
using VistaButtonTest;

namespace AppManager
{
    public partial class OptionsForm : Form
    {
        public bool ok_clicked = false;
        public ColorScheme colorscheme;

        public OptionsForm()
        {
            InitializeComponent();
            foreach (ColorScheme scheme in Enum.GetValues(typeof(ColorScheme)))
            {
                colorScheme_comboBox.Items.Add(scheme);
            }
            folder_textBox.Text = Settings.Instance.download_folder;
            colorScheme_comboBox.SelectedItem = Settings.Instance.color_scheme_Vbutton;
        }

        private void browse_button_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = folder_textBox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    folder_textBox.Text = dialog.SelectedPath;
                }
            }
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            colorscheme = (ColorScheme)colorScheme_comboBox.SelectedItem;
            Settings.Instance.download_folder = folder_textBox.Text;
            Settings.Instance.color_scheme_Vbutton = colorscheme;
            Settings.SaveSettings();
            ok_clicked = true;
            // The designer gives the OK button no DialogResult, so setting it here is what closes
            // the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
