using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace Obsalin
{
    static class Program
    {
        /// <summary>
        /// Opens the settings of the site named by the first argument (solocasa.es when none) and,
        /// when it closes, writes the session's settings as JSON to standard output.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string site = args.Length > 0 ? args[0] : "solocasa.es";
            AppSession session = new AppSession(site, site, new AppSettings());
            Form form = site == "neum-bih.com" ? (Form)new FrmNeumBihComSetting(session) : new FrmSolocasaEsSetting(session);
            form.ShowDialog();
            Console.WriteLine(JsonConvert.SerializeObject(session.Cfg, Formatting.Indented));
        }
    }
}
