using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using minidownloader;
using VistaButtonTest;

namespace AppManager
{
    /// <summary>
    /// The user's choices, loaded on first use from settings.xml beside the executable, with the
    /// defaults below where there is no such file.
    /// </summary>
    public class Settings
    {
        private static readonly string file = Path.Combine(Application.StartupPath, "settings.xml");
        private static Settings instance;

        public bool advanced_ode = false;
        public string download_folder = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
        public ColorScheme color_scheme_Vbutton = ColorScheme.Blue;

        public static Settings Instance
        {
            get
            {
                if (instance == null)
                {
                    if (File.Exists(file))
                    {
                        using (FileStream s = File.OpenRead(file))
                        {
                            instance = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(s);
                        }
                    }
                    else
                    {
                        instance = new Settings();
                    }
                }
                return instance;
            }
        }

        public static void SaveSettings()
        {
            using (FileStream s = File.Create(file))
            {
                new XmlSerializer(typeof(Settings)).Serialize(s, Instance);
            }
        }

        /// <summary>
        /// Applies what nothing else does: the download folder is created when missing.
        /// </summary>
        public static void ApplySettings(Form1 form)
        {
            Directory.CreateDirectory(Instance.download_folder);
        }
    }
}
