/*
 * Drives the main window through its named controls and menu items, checking address lookup,
 * downloads, thumbnails, layout, format choice and preferences against the sample clips from
 * LibraryTests. Each test gets a fresh temporary download folder and a newly shown Form1, with the
 * shared Settings reset first, and Dispose removes every download from the process-wide handler
 * before closing the window. A modal dialog blocks the test thread, so Answer arms a timer before
 * the click that opens one, and the tick runs inside the dialog's own message loop. Pump spins the
 * message loop while it waits, so handlers that worker threads post to the window get to run.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppManager;
using VideoDownloaderLib;
using VistaButtonTest;
using Xunit;

namespace minidownloader.Tests
{
    /// <summary>
    /// The main window as Program.Main opens it, driven through its controls under Xvfb.
    /// </summary>
    public class FormTests : IDisposable
    {
        /// <summary>
        /// This is the path Settings reads and writes, so the tests can inspect what was saved.
        /// </summary>
        private static readonly string settingsFile = Path.Combine(Application.StartupPath, "settings.xml");
        /// <summary>
        /// xUnit builds a new instance for each test, so each test downloads into its own
        /// GUID-named temporary folder.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        private Form1 form;

        public FormTests()
        {
            // Settings.Instance lives for the whole process and may still hold an earlier test's
            // values, so these fields are reset before the window is created.
            Settings.Instance.download_folder = folder;
            Settings.Instance.advanced_ode = false;
            Settings.Instance.color_scheme_Vbutton = ColorScheme.Blue;
            form = Open();
        }

        private static Form1 Open()
        {
            Form1 f = new Form1();
            // Show raises Load, and DoEvents lets the queued messages run before a test inspects
            // controls.
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Removes the downloads and closes the window.
        /// </summary>
        public void Dispose()
        {
            foreach (VideoDownloader d in VideoDownloadHandler.Instance.Downloads.ToArray())
                VideoDownloadHandler.Instance.RemoveDownload(d);
            form.Close();
            form.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls too. Single fails the test when the name is missing or
            // appears twice.
            return (T)form.Controls.Find(name, true).Single();
        }

        private ToolStripItem Menu(string name)
        {
            // Only items one level under each top menu are searched, and every top item must be a
            // ToolStripMenuItem for the cast to succeed.
            return Find<MenuStrip>("menuStrip1").Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == name);
        }

        private static void Pump(Func<bool> done)
        {
            LibraryTests.WaitFor(() =>
            {
                // DoEvents runs before each check so that pending UI work can change the state
                // being tested.
                Application.DoEvents();
                return done();
            });
        }

        /// <summary>
        /// Answers the next modal window of the given type, once it is shown.
        /// </summary>
        private static System.Windows.Forms.Timer Answer(string type, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The dialog must be visible as well as of the named type, so a form that has been
                // created but not yet shown is not answered.
                Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type && f.Visible);
                if (shown != null)
                {
                    // The timer is disposed before answering, so later ticks cannot answer again
                    // while the answer is still pumping messages, as the answer in
                    // AddBeforeTheNewAddressIsReadDoesNotQueueThePreviousVideo does.
                    timer.Dispose();
                    answer(shown);
                }
            };
            timer.Start();
            return timer;
        }

        private void Paste(string url)
        {
            Find<TextBox>("txtURL").Text = url;
            // The tests treat the wait control being hidden as the sign that the pasted address
            // has been read.
            Pump(() => !Find<Control>("waitControl1").Visible);
        }

        [Fact]
        public void PastedAddressNamesTheFileAndEnablesAdd()
        {
            Paste(LibraryTests.Clip1);
            // VideoDownloader HTML-decodes the page title, so the ampersand comes through as a
            // plain character, and .flv matches the default FLV choice.
            Assert.Equal("Test pattern & tone.flv", Find<TextBox>("txtFilename").Text);
            Assert.True(Find<Control>("add_vistaButton1").Enabled);
            Assert.True(Menu("addToolStripMenuItem").Enabled);

            // A host other than youtube.com gives MediaProvider.None, and both the button and the
            // menu item are expected to turn off together.
            Find<TextBox>("txtURL").Text = "http://example.com/clip";
            Assert.False(Find<Control>("add_vistaButton1").Enabled);
            Assert.False(Menu("addToolStripMenuItem").Enabled);
        }

        [Fact]
        public void AddBeforeTheNewAddressIsReadDoesNotQueueThePreviousVideo()
        {
            Find<CheckBox>("chkStartNow").Checked = false;
            Paste(LibraryTests.Clip1);
            // Clip1 has been read, then the address changes to Clip2 and Add is pressed before
            // Clip2 is read. The message box that appears is closed only after the lookup
            // finishes, and Clip1's title must not be in the list.
            using (Answer("MessageBoxForm", f =>
            {
                Pump(() => !Find<Control>("waitControl1").Visible);
                f.Close();
            }))
            {
                Find<TextBox>("txtURL").Text = LibraryTests.Clip2;
                Find<Button>("add_vistaButton1").PerformClick();
            }
            Assert.DoesNotContain(VideoDownloadHandler.Instance.Downloads, d => d.title == "Test pattern & tone");
        }

        [Fact]
        public void AddListsTheDownloadAndPutsFileAndThumbnailOnDisk()
        {
            string notice = null;
            // This is armed before the click so that the notice shown when the download ends is
            // caught and its caption is recorded.
            Answer("MessageBoxForm", f => { notice = f.Text; f.Close(); });
            Paste(LibraryTests.Clip2);
            Find<Button>("add_vistaButton1").PerformClick();
            ListBox list = Find<ListBox>("videoListView1");
            Pump(() => notice != null);
            Assert.Equal("Notifycation", notice);
            Assert.Equal(DownloaderState.Ended, ((VideoDownloader)list.Items.Cast<object>().Single()).State);

            // The whole saved file must match the sample byte for byte, and its name comes from
            // the clip's title.
            Assert.Equal(File.ReadAllBytes(Path.Combine(LibraryTests.Videos, "sampleclip2.flv")), File.ReadAllBytes(Path.Combine(folder, "Colour bars.flv")));
            Assert.True(File.Exists(Path.Combine(Form1.ThumbnailDirectory, "Colour bars.jpg")));
            // Removing completed downloads must empty the list once the one Ended download has
            // gone.
            Menu("removeCompletedToolStripMenuItem").PerformClick();
            Pump(() => list.Items.Count == 0);
        }

        [Fact]
        public void MovingTheMouseOverAnItemShowsItsThumbnail()
        {
            Find<CheckBox>("chkStartNow").Checked = false;
            foreach (string url in new[] { LibraryTests.Clip1, LibraryTests.Clip2 })
            {
                Paste(url);
                Find<Button>("add_vistaButton1").PerformClick();
            }
            ListBox list = Find<ListBox>("videoListView1");
            PictureBox preview = Find<PictureBox>("pictureBox1");
            // Each add is expected to select the new item, so the second clip's thumbnail is shown
            // first. The two sample thumbnails differ in width, which is how the assertions tell
            // which one is shown.
            Pump(() => list.Items.Count == 2 && list.SelectedIndex == 1);
            Assert.Equal(160, preview.Image.Width);

            // OnMouseMove is protected, so it is called through reflection. A y of half an item
            // height lands on item 0, the first clip.
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, list.ItemHeight / 2, 0) });
            Assert.Equal(120, preview.Image.Width);
        }

        [Fact]
        public void CompactWindowShowsTheAdvancedButton()
        {
            Control button = Find<Control>("advanced_vistaButton1");
            // These are the button's bounds in form client coordinates. Its bottom must lie inside
            // the client area, or the compact height would hide it.
            Rectangle shown = form.RectangleToClient(button.RectangleToScreen(button.ClientRectangle));
            Assert.InRange(shown.Bottom, 1, form.ClientSize.Height);
        }

        [Fact]
        public void FormatChoiceChangesTheExtension()
        {
            Find<TextBox>("txtFilename").Text = "My Clip";
            Find<Control>("videoFormatCtrl1").Controls.OfType<RadioButton>().Single(r => r.Text == "MP4").PerformClick();
            Assert.Equal("My Clip.mp4", Find<TextBox>("txtFilename").Text);
        }

        [Fact]
        public void AdvancedChoiceIsSavedOnClosingAndRestored()
        {
            int compact = form.Height;
            Find<Button>("advanced_vistaButton1").PerformClick();
            int large = form.Height;
            Assert.True(large > compact);
            // Closing is expected to save the settings. XmlSerializer names the element after the
            // advanced_ode field.
            form.Close();
            Assert.Contains("<advanced_ode>true</advanced_ode>", File.ReadAllText(settingsFile));

            // The reopened form should take the larger height from the advanced choice still held
            // in Settings.Instance.
            form = Open();
            Assert.Equal(large, form.Height);
        }

        [Fact]
        public void PreferencesOkSavesAndCancelChangesNothing()
        {
            string chosen = Path.Combine(folder, "chosen");
            // The answer fills in the folder and Green, then clicks OK. The checks run after the
            // menu click returns, when the modal dialog has closed.
            Answer("OptionsForm", f =>
            {
                f.Controls.Find("folder_textBox", false).Single().Text = chosen;
                ((ComboBox)f.Controls.Find("colorScheme_comboBox", false).Single()).SelectedItem = ColorScheme.Green;
                ((Button)f.Controls.Find("ok_button", false).Single()).PerformClick();
            });
            Menu("preferencesToolStripMenuItem").PerformClick();
            Assert.Equal(chosen, Settings.Instance.download_folder);
            Assert.True(Directory.Exists(chosen));
            Assert.Contains(chosen, File.ReadAllText(settingsFile));
            // In the VistaButton colour table, DarkGreen is the base colour of the Green scheme.
            Assert.Equal(Color.DarkGreen, Find<VistaButton>("add_vistaButton1").BaseColor);

            string saved = File.ReadAllText(settingsFile);
            // Cancel must leave both the in-memory folder and the saved file as they were, even
            // though the text box was edited.
            Answer("OptionsForm", f =>
            {
                f.Controls.Find("folder_textBox", false).Single().Text = folder;
                ((Button)f.Controls.Find("cancel_button", false).Single()).PerformClick();
            });
            Menu("preferencesToolStripMenuItem").PerformClick();
            Assert.Equal(chosen, Settings.Instance.download_folder);
            Assert.Equal(saved, File.ReadAllText(settingsFile));
        }
    }
}
