/*
 * Drives Form1 under xUnit by reading its private controls through reflection and clicking them,
 * while Dialogs answers any modal boxes those steps open from a timer on the same thread. Each
 * test first calls Open, which shows the form and answers the first-start notice and the empty
 * password, then acts on named fields and checks control state or the log text that LoggedDuring
 * captures. ProgramFolderCleanup runs once for the class and deletes whatever the program wrote
 * next to itself. Each test gets a new FormTests instance, and its Dispose disposes the form.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SysBackUpp;
using Xunit;

namespace SysBackUpp.Tests
{
    /// <summary>
    /// Answers, in order, the modal dialogs that a step opens, from a timer on the test's own
    /// thread; a dialog that no answer is left for is cancelled, so that no test can hang.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// Consumed one per dialog, in the order the dialogs appear.
        /// </summary>
        private readonly Queue<Action<Form>> answers;
        private readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Set while an answer is posted but has not run yet; without it a later tick could answer
        /// the same dialog twice or use up the next answer on it.
        /// </summary>
        private bool answering;
        public readonly List<Form> Seen = new List<Form>();
        public readonly List<Form> Unexpected = new List<Form>();

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Tick += OnTick;
            timer.Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            // The last open form that is modal, visible and not yet given a result is the
            // innermost dialog; a dialog whose DialogResult is already set is closing and is
            // skipped.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
            if (dialog == null || answering)
                return;
            answering = true;
            Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : null;
            (answer == null ? Unexpected : Seen).Add(dialog);
            // The answer runs after this tick returns, so that a dialog it opens is answered too.
            dialog.BeginInvoke(new MethodInvoker(() =>
            {
                answering = false;
                // Setting DialogResult on a modal form ends its ShowDialog call, so an unexpected
                // dialog is closed as if cancelled.
                if (answer == null) dialog.DialogResult = DialogResult.Cancel; else answer(dialog);
            }));
        }

        public static void Ok(Form dialog) => dialog.DialogResult = DialogResult.OK;

        /// <summary>
        /// The button is found by its field name on the dialog's class, through the same reflection
        /// helper the tests use.
        /// </summary>
        public static Action<Form> Click(string button) => dialog => FormTests.Get<Button>(dialog, button).PerformClick();

        /// <summary>
        /// Fills the dialog's txtPassword field and confirms with its btnOk field.
        /// </summary>
        public static Action<Form> Password(string text) => dialog =>
        {
            FormTests.Get<TextBox>(dialog, "txtPassword").Text = text;
            FormTests.Get<Button>(dialog, "btnOk").PerformClick();
        };

        /// <summary>
        /// Stopping the timer first means no further dialog is answered; the checks then fail the
        /// test if an answer went unused or a dialog arrived with none left.
        /// </summary>
        public void Dispose()
        {
            timer.Dispose();
            Assert.Empty(answers);
            Assert.Empty(Unexpected);
        }
    }

    /// <summary>Removes what the program writes beside itself (its logs) during the tests.</summary>
    public sealed class ProgramFolderCleanup : IDisposable
    {
        private readonly string folder = Application.StartupPath;
        private readonly HashSet<string> before;

        public ProgramFolderCleanup()
        {
            before = new HashSet<string>(Entries());
        }

        /// <summary>
        /// Also lists siblings of the program folder whose names start with its name, e.g. for a
        /// folder "Debug" any "Debug*" folder beside it; the folder itself matches too, but it is
        /// in the before set.
        /// </summary>
        private IEnumerable<string> Entries()
        {
            return Directory.GetFileSystemEntries(folder)
                .Concat(Directory.GetFileSystemEntries(Path.GetDirectoryName(folder), Path.GetFileName(folder) + "*"));
        }

        public void Dispose()
        {
            // Only entries that did not exist when the fixture was built are deleted, directories
            // with their contents.
            foreach (string entry in Entries().Where(e => !before.Contains(e)))
            {
                if (Directory.Exists(entry)) Directory.Delete(entry, true); else File.Delete(entry);
            }
        }
    }

    /// <summary>
    /// IClassFixture creates one cleanup for the whole class and disposes it after the last test of
    /// the class.
    /// </summary>
    public class FormTests : IClassFixture<ProgramFolderCleanup>, IDisposable
    {
        private Form1 form;

        internal static T Get<T>(object owner, string field)
        {
            // Looks the field up on the object's runtime class, public or not; a missing field
            // makes GetField return null, so GetValue then throws, and a field of another type
            // fails the cast.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        private T Get<T>(string field) => Get<T>(form, field);

        private static void RaiseClick(Control control)
        {
            // Calls the protected OnClick so Click handlers run on controls that have no
            // PerformClick, such as a PictureBox or a Label.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Opens the form as the program does on its first start: the notice, then the password.</summary>
        private Dialogs Open()
        {
            form = new Form1(new string[0]);
            // The answers must be in place before Show, because loading the form opens both
            // dialogs modally and Show returns only after they close.
            using (Dialogs dialogs = new Dialogs(Dialogs.Ok, Dialogs.Password("")))
            {
                form.Show();
                // The using disposes dialogs as the method returns, so the check that both answers
                // were used runs here; callers can still read Seen.
                return dialogs;
            }
        }

        public void Dispose()
        {
            form?.Dispose();
        }

        [Fact]
        public void FirstStartShowsTheNoticeThenTheSettingsTabBehindThePassword()
        {
            Dialogs dialogs = Open();

            // The notice is recognised by its form's class name containing "MessageBox".
            Assert.Contains("MessageBox", dialogs.Seen[0].GetType().Name);
            Assert.IsType<frmpass>(dialogs.Seen[1]);
            Assert.Equal(2, Get<TabControl>("MainTabs").SelectedIndex);
            Assert.False(Get<Panel>("SettingsPanel").Visible);
        }

        [Fact]
        public void PasswordGateKeepsTheDialogOnAWrongPasswordAndCancelReturnsToTheFirstTab()
        {
            Open();
            TabControl tabs = Get<TabControl>("MainTabs");
            // Gives the gate a non-empty password to compare with.
            form.GetType().GetField("ZipPassword", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, "gizli");
            tabs.SelectedIndex = 0;
            string afterWrongPassword = null;

            // Three answers: a wrong password, OK on the message it causes, then recording what
            // the password box holds before entering the right password.
            using (Dialogs dialogs = new Dialogs(Dialogs.Password("yanlis"), Dialogs.Ok, dialog =>
            {
                afterWrongPassword = Get<TextBox>(dialog, "txtPassword").Text;
                Dialogs.Password("gizli")(dialog);
            }))
            {
                // Selecting the tab index 2 triggers the gate; this line returns only when all
                // three dialogs are done, and Seen[0] equal to Seen[2] shows the password dialog
                // stayed open through the wrong attempt.
                tabs.SelectedIndex = 2;
                Assert.Same(dialogs.Seen[0], dialogs.Seen[2]);
            }
            // An empty box shows the wrong password was cleared from it before the next try.
            Assert.Equal("", afterWrongPassword);
            Assert.Equal(2, tabs.SelectedIndex);

            tabs.SelectedIndex = 0;
            // Cancelling the gate must put the selection back on the first tab.
            using (new Dialogs(Dialogs.Click("btnCancel")))
            {
                tabs.SelectedIndex = 2;
            }
            Assert.Equal(0, tabs.SelectedIndex);
        }

        [Fact]
        public void ConnectionDialogResultIsKeptAndShownWithoutItsPassword()
        {
            Open();
            // Controls[name] finds the stub dialog's text boxes by the Name given to each.
            using (new Dialogs(dialog =>
            {
                dialog.Controls["serverTextBox"].Text = "db.local";
                dialog.Controls["databaseTextBox"].Text = "Muhasebe";
                dialog.Controls["userTextBox"].Text = "sa";
                dialog.Controls["passwordTextBox"].Text = "gizli";
                ((Button)dialog.Controls["okButton"]).PerformClick();
            }))
            {
                Get<Button>("startButton").PerformClick();
            }

            // TargetTextBox must hold the full string, password included, while
            // maskedConnectionTextBox keeps the server and leaves the password out.
            SqlConnectionStringBuilder saved = new SqlConnectionStringBuilder(Get<TextBox>("TargetTextBox").Text);
            Assert.Equal(new[] { "db.local", "Muhasebe", "sa", "gizli" }, new[] { saved.DataSource, saved.InitialCatalog, saved.UserID, saved.Password });
            string shown = Get<TextBox>("maskedConnectionTextBox").Text;
            Assert.DoesNotContain("gizli", shown);
            Assert.Equal("db.local", new SqlConnectionStringBuilder(shown).DataSource);
        }

        [Fact]
        public void DeleteButtonRemovesTheSelectedFolder()
        {
            Open();
            ListBox folders = Get<ListBox>("FileListBox");
            folders.Items.AddRange(new object[] { "/yedek/a", "/yedek/b" });
            folders.SelectedIndex = 0;

            Get<Button>("deleteButton").PerformClick();

            Assert.Equal(new object[] { "/yedek/b" }, folders.Items.Cast<object>());
        }

        /// <summary>What the program logs while the step runs, in the log folder beside it.</summary>
        private static string LoggedDuring(Action step)
        {
            // Text files inside any sibling folder whose name starts with the program folder's
            // name.
            Func<IEnumerable<string>> logs = () => Directory.GetDirectories(Path.GetDirectoryName(Application.StartupPath), Path.GetFileName(Application.StartupPath) + "*")
                .SelectMany(folder => Directory.GetFiles(folder, "*.txt"));
            // Records each existing log's length before the step.
            Dictionary<string, long> lengths = logs().ToDictionary(f => f, f => new FileInfo(f).Length);
            step();
            // Reads each log from its earlier length onward, e.g. one that was 120 long is read
            // from index 120; a log created during the step is read whole.
            return string.Concat(logs().Select(f => File.ReadAllText(f).Substring(lengths.TryGetValue(f, out long length) ? (int)length : 0)));
        }

        [Fact]
        public void BackupWithNoDatabaseChosenLogsItAndLeavesTheButtonEnabled()
        {
            Open();
            Get<TabControl>("MainTabs").SelectedIndex = 0;

            string written = LoggedDuring(() => Get<Button>("backupButton").PerformClick());

            Assert.Contains("Hiçbir Sql dosyası seçilmemiş!", written);
            Assert.True(Get<Button>("backupButton").Enabled);
        }

        [Fact]
        public void UploadFindsTheDaysArchiveAndShowsAnUploadThatFails()
        {
            Open();
            Get<TabControl>("MainTabs").SelectedIndex = 0;
            string folder = Path.Combine(Path.GetTempPath(), "SysBackUpp.Tests.backups");
            form.GetType().GetField("backupFolder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, folder);
            PresentationControls.CheckBoxComboBox databases = Get<PresentationControls.CheckBoxComboBox>("databaseComboBox");
            databases.Items.Add("Stok");
            // Checks the only item, so one database is chosen.
            databases.CheckBoxItems[0].Checked = true;
            Button start = Get<Button>("actionButton");
            Label status = Get<Label>("StatusLabel");
            try
            {
                // With no archive present yet, the status label starts with the archive's path
                // followed by the message that it is missing on the server; that path is cut out
                // and given forward slashes.
                start.PerformClick();
                string archive = status.Text.Substring(0, status.Text.IndexOf(" Bu Dosya Sunucuda Mevcut Değil")).Replace('\\', '/');
                Directory.CreateDirectory(Path.GetDirectoryName(archive));
                // A backup over 2 GB, as a large database gives; it takes no room on the disk.
                using (FileStream file = File.Create(archive)) file.SetLength(int.MaxValue + 1L);

                // Found, the archive goes on to the sign-in, which needs credentials.json.
                string written = LoggedDuring(() => Assert.Throws<FileNotFoundException>(() => start.PerformClick()));
                Assert.Contains("Hata Oluştu", written);
                Assert.False(start.Enabled);

                status.Text = "";
                // StartUpload is called directly with a DriveService that has no credentials; its
                // outcome reaches StatusLabel through the message queue, so the loop pumps
                // messages until the label changes or 10 seconds pass.
                form.StartUpload(new Google.Apis.Drive.v3.DriveService(), archive, "");
                for (DateTime end = DateTime.Now.AddSeconds(10); status.Text == "" && DateTime.Now < end; )
                    Application.DoEvents();
                Assert.StartsWith("Hata Oluştu", status.Text);
            }
            finally
            {
                // Removes the backup folder and the created archive even when an assertion fails.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void UploadSendsTheMimeTypeThatTheExtensionIsRegisteredWith()
        {
            form = new Form1(new string[0]);
            // GetMimeType is private, so it is reached by reflection.
            MethodInfo mimeType = typeof(Form1).GetMethod("GetMimeType", BindingFlags.NonPublic | BindingFlags.Instance);
            // An extension with no registry entry gives an empty string.
            Assert.Equal("", mimeType.Invoke(form, new object[] { "yedek.sysbackupptest" }));
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(".sysbackupptest"))
            {
                key.SetValue("", "SysBackUpp.Yedek");
                key.SetValue("Content Type", "application/x-sysbackupp");
            }
            try
            {
                // The file name is in different letter case from the registered key, so the lookup
                // must match extensions regardless of case.
                Assert.Equal("application/x-sysbackupp", mimeType.Invoke(form, new object[] { "yedek.SysBackUppTest" }));
            }
            finally
            {
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(".sysbackupptest");
                // test.runsettings keeps Mono's registry for the tests in a folder of its own.
                Directory.Delete(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"), true);
            }
        }

        [Fact]
        public void DownloadThatCannotStartIsLoggedAndTheProgramGoesOn()
        {
            Open();
            Get<TabControl>("MainTabs").SelectedIndex = 0;

            // No backup is selected and no credentials.json stands beside the program.
            string written = LoggedDuring(() => Get<ToolStripMenuItem>("downloadMenuItem").PerformClick());

            Assert.Contains("Google Drive Hatası", written);
            Assert.Equal("Otomatik Yedekleme Aktif", Get<Label>("StatusLabel").Text);
        }

        [Fact]
        public void DeletingDriveBackupsWithNoneSelectedWarnsAndDeletesNothing()
        {
            Open();
            Get<TabControl>("MainTabs").SelectedIndex = 0;
            ListView backups = Get<ListView>("ResultsListView");
            // Adds one backup row but leaves it unselected.
            backups.Items.Add(new ListViewItem(new[] { "2026", "yedek.zip", "1 MB", "id" }));

            using (Dialogs dialogs = new Dialogs(Dialogs.Ok))
            {
                Get<ToolStripMenuItem>("deleteMenuItem").PerformClick();
                // Exactly one dialog, the warning, must appear, and the row must remain.
                Assert.Single(dialogs.Seen);
            }
            Assert.Single(backups.Items);
        }

        [Fact]
        public void HelpPictureShowsAloneAndOpenButtonBringsTheGridBack()
        {
            Open();
            // Tab 3 holds the help pictures.
            Get<TabControl>("MainTabs").SelectedIndex = 3;
            PictureBox picture = Get<PictureBox>("fileIcon");

            // Clicking a picture must hide the grid and show the preview with the same image.
            RaiseClick(picture);
            Assert.True(Get<Panel>("PreviewPanel").Visible);
            Assert.False(Get<TableLayoutPanel>("iconLayoutPanel").Visible);
            Assert.Same(picture.Image, Get<PictureBox>("LogoBox").Image);

            Get<Button>("openButton").PerformClick();
            Assert.True(Get<TableLayoutPanel>("iconLayoutPanel").Visible);
            Assert.False(Get<Panel>("PreviewPanel").Visible);
        }

        [Fact]
        public void AccountLabelSwitchesTheBackupListBetweenTileAndDetails()
        {
            Open();
            Get<TabControl>("MainTabs").SelectedIndex = 0;
            ListView backups = Get<ListView>("ResultsListView");

            // Each click on the label switches the view, so two clicks go from Details back to
            // Tile.
            RaiseClick(Get<Label>("accountLabel"));
            Assert.Equal(View.Details, backups.View);
            RaiseClick(Get<Label>("accountLabel"));
            Assert.Equal(View.Tile, backups.View);
        }

        [Fact]
        public void ClearTempButtonEmptiesTheTemporaryFolder()
        {
            // Personal resolves to the home folder of the test host, under which the button's Temp
            // folder sits.
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // test.runsettings gives the test host a home of its own; never empty the user's.
            Assert.StartsWith(Path.GetTempPath(), home);
            string temp = Path.Combine(home, "Temp");
            // A file at the top and another inside a subfolder check that both files and folders
            // are removed.
            Directory.CreateDirectory(Path.Combine(temp, "eski"));
            File.WriteAllText(Path.Combine(temp, "a.bak"), "x");
            File.WriteAllText(Path.Combine(temp, "eski", "b.bak"), "x");
            try
            {
                Open();
                Get<Button>("clearTempButton").PerformClick();

                Assert.Empty(Directory.GetFileSystemEntries(temp));
            }
            finally
            {
                // The whole home folder is deleted, including anything the program created in it.
                Directory.Delete(home, true);
            }
        }
    }
}
