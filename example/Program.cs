/*
 * Loads settings from the JSON file named by the first argument, or starts from defaults when that
 * file is missing, shows the settings dialog, and writes the session's settings back only when OK
 * closes it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string path = args[0];
            AppSettings cfg = File.Exists(path) ? JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(path)) : new AppSettings();
            AppSession session = new AppSession("LocantoDe", "Locanto DE", cfg);
            using (FrmLocantoDeSetting form = new FrmLocantoDeSetting(session))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(path, JsonConvert.SerializeObject(session.Cfg, Formatting.Indented));
                }
            }
        }
    }
}
