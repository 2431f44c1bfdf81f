// Stand-in for the Autoupdater.NET.Official package (namespace AutoUpdaterDotNET), which no
// registry serves. Start reads the update XML at the address (<item><version>…</version>
// <url>…</url></item>); when that version is newer than the running program's, it asks the user
// and opens the download address. A failure to read it changes nothing.
using System;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public enum RemindLaterFormat
    {
        Minutes,
        Hours,
        Days
    }

    public static class AutoUpdater
    {
        public static bool RunUpdateAsAdmin { get; set; }
        public static bool Synchronous { get; set; }
        public static string AppTitle { get; set; }
        public static RemindLaterFormat RemindLaterTimeSpan { get; set; }
        public static int RemindLaterAt { get; set; }
        public static bool LetUserSelectRemindLater { get; set; }

        public static void Start(string appCast)
        {
            if (Synchronous)
                Check(appCast);
            else
                ThreadPool.QueueUserWorkItem(_ => Check(appCast));
        }

        private static void Check(string appCast)
        {
            Version latest;
            string downloadUrl;
            try
            {
                XElement item;
                using (WebClient client = new WebClient())
                    item = XDocument.Parse(client.DownloadString(appCast)).Root;
                latest = new Version(item.Element("version").Value.Trim());
                downloadUrl = item.Element("url").Value.Trim();
            }
            catch (Exception)
            {
                return;
            }
            Version current = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            if (latest <= current)
                return;
            string title = AppTitle ?? Application.ProductName;
            if (MessageBox.Show("Version " + latest + " is available (this is " + current + "). Download it now?", title, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                Process.Start(new ProcessStartInfo(downloadUrl) { UseShellExecute = true, Verb = RunUpdateAsAdmin ? "runas" : "" });
        }
    }
}
