/*
 * Sends a saved backup archive to Google Drive, lists and deletes the backups kept in one Drive
 * folder, and shows the signed-in account's storage quota. UploadBackupToDrive works out the
 * archive name from today's date and the checked databases, signs in through OAuth, and hands the
 * file to StartUpload, which uploads it on a pool thread and passes progress back to the UI
 * thread. ListDriveBackups and DeleteSelectedBackups share CreateDriveService and the same token
 * store, and they rely on the list view's column order: the Drive id is in column 3 and the name
 * in column 1. driveFolderId is both the parent of new uploads and the filter for the listing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using Google.Apis.Drive.v3;
using Google.Apis.Requests;
using System.Dynamic;
using Google.Apis.Services;
using Google.Apis.Upload;
using Google.Apis.Download;
using Google.Apis.Util.Store;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using Google.Apis.Auth.OAuth2;
using System.Collections.Generic;
using PresentationControls;
using Ionic.Zip;
using Ionic.Crc;
using System.Drawing;
using Microsoft.Win32;
using System.Runtime;
using AutoUpdaterDotNET;
using Microsoft.Data.ConnectionUI;
using System.Security.Cryptography;
using System.Linq;

namespace SysBackUpp
{
    public partial class Form1 : Form
    {
        #region BAĞLANTI CÜMLELERİ
        /// <summary>
        /// Created without a connection string; nothing in these methods opens it.
        /// </summary>
        private SqlConnection sqlConnection = new SqlConnection();
        #endregion

        #region DEĞİŞKENLER

        /// <summary>
        /// Full Drive access, asked for at each sign-in in UploadBackupToDrive and
        /// CreateDriveService.
        /// </summary>
        private static string[] Scopes = { DriveService.Scope.Drive };
        /// <summary>
        /// Passed as ApplicationName to every DriveService built here.
        /// </summary>
        private static string DriveApplicationName = "";

        /// <summary>
        /// Root folder for the archive lookup; UploadBackupToDrive expects files under its
        /// YedeklenenDosyalar subfolder.
        /// </summary>
        private string backupFolder = "";
        /// <summary>
        /// When true, UploadBackupToDrive ignores the database selection, and the archive name is
        /// the date alone.
        /// </summary>
        private bool skipDatabases;
        /// <summary>
        /// When true, UploadBackupToDrive returns before any sign-in or upload.
        /// </summary>
        private bool skipDrive;
        private string networkPassword = "";
        private string encryptionKey = "";
        /// <summary>
        /// Holds the whole file being uploaded; each StartUpload call replaces it.
        /// </summary>
        private MemoryStream uploadStream;
        private MemoryStream downloadStream;
        private string backupTitle = "";
        private string connectionString = "";
        private string copyFolder = "";
        private string networkUserName = "";
        private string backupSource = "";
        private string containerPrefix;
        private string containerId;
        /// <summary>
        /// Parent folder for uploads, and the folder whose direct children ListDriveBackups lists.
        /// </summary>
        private string driveFolderId = "YOUR_DRIVE_FOLDER_ID";
        private string[] extraFiles;
        /// <summary>
        /// Set by the constructor from the arguments passed to the form.
        /// </summary>
        private string[] CommandLineArgs;
        private string ZipPassword = "";
        private bool IsResized;
        private StreamWriter logWriter;

        #endregion

        #region KONTROLLER
        private System.ComponentModel.IContainer components;
        public ProgressBar progressBar1;
        private Button startButton;
        private TextBox maskedConnectionTextBox;
        private TabControl MainTabs;
        private TabPage backupTabPage;
        private TabPage restoreTabPage;
        private Button browseButton;
        private Label pathLabel;
        private TextBox SourceTextBox;
        private Label userLabel;
        private Button addFolderButton;
        private ListBox FileListBox;
        private Button saveSettingsButton;
        private Label statusLabel;
        private TextBox TargetTextBox;
        private ImageList iconImageList;
        private Panel OptionsPanel;
        private Button addButton;
        private Button actionButton;
        private Button backupButton;
        private Label sizeLabel;
        private TextBox ZipPasswordTextBox;
        private Button deleteButton;
        private TabPage scheduleTabPage;
        private Label scheduleLabel;
        private Button runNowButton;
        private ComboBox ModeComboBox;
        private TextBox LogTextBox;
        private Label StatusLabel;
        private Label infoLabel;
        private TabPage driveTabPage;
        private SplitContainer driveSplitContainer;
        private WebBrowser HelpBrowser;
        private TableLayoutPanel iconLayoutPanel;
        private PictureBox folderIcon;
        private PictureBox fileIcon;
        private PictureBox databaseIcon;
        private PictureBox storageIcon;
        private Panel PreviewPanel;
        private Button openButton;
        private PictureBox LogoBox;
        private PictureBox bannerPictureBox;
        private PictureBox closeIcon;
        private CheckBox CompressCheckBox;
        private Panel databasePanel;
        private CheckBox EncryptCheckBox;
        private ListView ResultsListView;
        private ColumnHeader nameColumnHeader;
        private ColumnHeader sizeColumnHeader;
        private ColumnHeader dateColumnHeader;
        private ColumnHeader typeColumnHeader;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusTextLabel;
        private ToolStripStatusLabel progressLabel;
        private Panel accountPanel;
        private Label accountLabel;
        private ContextMenuStrip trayMenu;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem downloadMenuItem;
        private ToolStripSeparator menuSeparator;
        private Panel SettingsPanel;
        private PictureBox quotaGraphic;
        private Label usedQuotaLabel;
        private Label userNameLabel;
        private Label freeQuotaLabel;
        private TableLayoutPanel detailsLayoutPanel;
        private Label limitLabel;
        private Label emailLabel;
        private Label nameLabel;
        private Label lastBackupLabel;
        private Label nextBackupLabel;
        private Button clearTempButton;
        private Button scheduleButton;
        private Label dateLabel;
        private DateTimePicker startDatePicker;
        private Label dayLabel;
        private TextBox NetworkPasswordTextBox;
        private Label intervalLabel;
        private TextBox NetworkUserTextBox;
        private Button testButton;
        private Label folderLabel;
        private TextBox FolderPathBox;
        private CheckBoxComboBox databaseComboBox;
        private PictureBox checkPictureBox;
        private Label extensionLabel;
        private TextBox IntervalTextBox;
        private Label filterLabel;
        private TextBox NameTextBox;
        #endregion

        /// <summary>
        /// Win32 LogonUser returns nonzero on success; with SetLastError set, the failure code can
        /// be read through Marshal.GetLastWin32Error after the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("advapi32.DLL", SetLastError = true)]
        public static extern int LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);
        /// <summary>
        /// The arguments are stored before InitializeComponent, so they are already set when the
        /// designer code runs.
        /// </summary>
        public Form1(string[] args)
        {
            CommandLineArgs = args;
            InitializeComponent();
        }

        /// <summary>
        /// Returns the MIME type (the "Content Type" value) of the extension's key under
        /// HKEY_CLASSES_ROOT. The result is an empty string when the extension is not registered
        /// or the key has no such value.
        /// </summary>
        private string GetMimeType(string adi)
        {
            string subsorgu = "";
            string subsonuc = "";
            subsorgu = Path.GetExtension(adi).ToLower();
            RegistryKey rk1 = Microsoft.Win32.Registry.ClassesRoot;
            RegistryKey sk1 = rk1.OpenSubKey(subsorgu);
            // OpenSubKey returns null for an unregistered extension, and the value can be
            // missing even when the key exists, so both checks guard the ToString call.
            if (sk1 != null && sk1.GetValue("Content Type") != null)
            {
                subsonuc = sk1.GetValue("Content Type").ToString();
            }
            return subsonuc;
        }

        #region DOSYA GÖNDER
        /// <summary>
        /// The _fileId argument plays no part in the upload; a new file is always created under
        /// driveFolderId.
        /// </summary>
        public async void StartUpload(DriveService _service, string _uploadFile, string _fileId)
        {
            try
            {
                // Upload() is synchronous and can run for minutes, so it runs on a pool thread to
                // keep the form responsive. The method is async void, so callers cannot await it
                // or see its exceptions; the catch below shows any failure.
                await Task.Run(() =>
                {
                    // An empty path or a path with no file on disk ends the task quietly, with no
                    // message and no log entry.
                    if (_uploadFile.Length > 0)
                    {
                        var body = new Google.Apis.Drive.v3.Data.File();
                        body.Name = Path.GetFileName(_uploadFile);
                        body.Description = "File uploaded by Sample Drive Tool";
                        // GetMimeType gives an empty string for an unregistered extension, so the
                        // metadata can carry an empty MIME type.
                        body.MimeType = GetMimeType(_uploadFile);

                        // The listing in ListDriveBackups queries this same parent, so a finished
                        // upload appears there after a refresh.
                        body.Parents = new List<string> { driveFolderId };

                        string _mimeType = GetMimeType(_uploadFile);
                        if (System.IO.File.Exists(_uploadFile))
                        {
                            // The whole archive is read into memory before the request is built,
                            // so memory use grows with the file size.
                            byte[] byteArray = System.IO.File.ReadAllBytes(_uploadFile);
                            uploadStream = new MemoryStream(byteArray);

                            var request = _service.Files.Create(body, uploadStream, _mimeType);
                            // Needed for the upload to reach a parent folder that sits on a shared
                            // drive.
                            request.SupportsAllDrives = true;
                            // Each report is handed to the UI thread, where UploadHandler shows it and
                            // ends the run once the upload is done.
                            request.ProgressChanged += progress => this.BeginInvoke(new MethodInvoker(new UploadHandler { Owner = this, progress = progress }.UpdateUploadProgress));
                            // ResponseReceived fires once Drive returns the created file's
                            // metadata, and that happens on the pool thread.
                            request.ResponseReceived += ShowFileName;
                            // Upload() blocks this pool thread until it ends; its return value is
                            // not read, so the final status reaches the UI only through
                            // ProgressChanged.
                            request.Upload();
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // The await resumes on the form's synchronization context, so this catch runs on
                // the UI thread and can set the label directly.
                StatusLabel.Text = "Hata Oluştu " + ex.Message;
                WriteLog(StatusLabel.Text);
            }
        }
        #endregion //Dosya Gönder

        #region UPLOAD

        /// <summary>
        /// Progress reports come from the upload's thread, so the label update is queued to the UI
        /// thread with BeginInvoke.
        /// </summary>
        private void OnUploadProgress(Google.Apis.Upload.IUploadProgress progress)
        {
            this.BeginInvoke(new MethodInvoker(delegate { progressLabel.Text = progress.Status + "  " + progress.BytesSent + " bytes sent. "; }));
        }
        /// <summary>
        /// The name is joined straight to the text with no space between them.
        /// </summary>
        private void ShowUploadSucceeded(Google.Apis.Drive.v3.Data.File file)
        {
            MessageBox.Show(file.Name + "File was uploaded successfully--");
        }
        #endregion

        #region DOWNLOAD
        /// <summary>
        /// Registered as ResponseReceived in StartUpload, so it runs on the upload's pool thread
        /// once the file has been created.
        /// </summary>
        private void ShowFileName(Google.Apis.Drive.v3.Data.File file)
        {
            MessageBox.Show(file.Name + "\r\n");
        }

        /// <summary>
        /// Download reports arrive off the UI thread; BeginInvoke queues the label and log updates
        /// onto it.
        /// </summary>
        private void OnDownloadProgress(Google.Apis.Download.IDownloadProgress progress)
        {
            this.BeginInvoke(new MethodInvoker(delegate
            {
                switch (progress.Status)
                {
                    // While bytes are still arriving, each report logs only the running byte
                    // count.
                    case DownloadStatus.Downloading:
                        {
                            WriteLog(progress.BytesDownloaded.ToString());
                            break;
                        }
                    case DownloadStatus.Completed:
                        {
                            StatusLabel.Text = "Dosya İndirildi";
                            break;
                        }
                    case DownloadStatus.Failed:
                        {
                            StatusLabel.Text = "Dosya İndirilemedi";

                            // progress.Exception carries the cause that the download library
                            // recorded for the failure.
                            WriteLog("Hata İndirme:" + progress.Exception.ToString());
                            break;
                        }
                    // Catches any other status, such as NotStarted.
                    default:
                        {
                            StatusLabel.Text = "Bir Hata Oluştu";
                            break;
                        }
                }
            }));
        }

        /// <summary>
        /// Runs the About request synchronously, so the caller's thread waits for the round trip;
        /// any failure is shown in a message box and not passed on.
        /// </summary>
        public void ShowAccount(DriveService service)
        {
            try
            {
                var request = service.About.Get();
                // Asks only for the user and storage quota parts, so the response is kept small.
                request.Fields = "user, storageQuota";
                Google.Apis.Drive.v3.Data.About about = request.Execute();

                quotaGraphic.ImageLocation = about.User.PhotoLink;
                // Clips the picture box to an ellipse drawn in its own display rectangle, so the
                // profile photo shows as a round picture.
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddEllipse(quotaGraphic.DisplayRectangle);
                quotaGraphic.Region = new Region(path);

                userNameLabel.Text = about.User.DisplayName;
                emailLabel.Text = about.User.EmailAddress;
                // Limit and Usage are nullable; when the account reports no value, .Value throws
                // and the catch below shows that message instead.
                limitLabel.Text = ToGigabytes(about.StorageQuota.Limit.Value).ToString("");
                usedQuotaLabel.Text = ToGigabytes(about.StorageQuota.Usage.Value).ToString("");
                // Free space is the limit minus usage, worked out in bytes before conversion; for
                // example, 16,106,127,360 minus 5,368,709,120 bytes shows as 10.00.
                freeQuotaLabel.Text = ToGigabytes(about.StorageQuota.Limit.Value - about.StorageQuota.Usage.Value).ToString("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Steps run in this order: read the selection, check the skip flags, name the archive,
        /// check that the file exists, sign in, then start the background upload. Each early return
        /// leaves actionButton enabled.
        /// </summary>
        private void UploadBackupToDrive(object sender, EventArgs e)
        {
            // The date as BackupDatabases writes it in the archive's name.
            string tarih = DateTime.Now.Year.ToString(GetResourceString(620)) + DateTime.Now.Month.ToString(GetResourceString(632)) + DateTime.Now.Day.ToString(GetResourceString(632));
            // Only the count of this dictionary is read later, and it decides whether the archive
            // carries a combined name or a single database's name.
            Dictionary<string, string> secilenler = new Dictionary<string, string>();
            for (int i = 0; i < databaseComboBox.Items.Count; i++)
            {
                if (databaseComboBox.CheckBoxItems[i].Checked)
                {
                    // The selected item's text is the key, so a duplicate text would make Add throw.
                    secilenler.Add(databaseComboBox.CheckBoxItems[i].Text, databaseComboBox.CheckBoxItems[i].Text + tarih);
                }
            }

            // With the "no Drive" setting on, nothing is uploaded. This check comes after the
            // selection loop, so the checkboxes are still read but nothing changes.
            if (skipDrive)
            {
                WriteLog("");
                return;
            }

            // Stays the bare date when databases are skipped.
            string dosyaadi = tarih;

            // An empty selection stops the run only when databases are not skipped.
            if (!skipDatabases && secilenler.Count == 0)
            {
                WriteLog("");
                return;
            }

            try
            {
                if (!skipDatabases)
                {
                    // More than one checked database means the archive carries a shared prefix
                    // from the resource strings.
                    if (secilenler.Count > 1)
                    {
                        dosyaadi = GetResourceString(766) + tarih;
                    }
                    else
                    {
                        // With one database checked, the combo box's displayed text is used as the
                        // name prefix.
                        dosyaadi = databaseComboBox.Text + tarih;
                    }
                }

                // The archive that BackupDatabases saved.
                string backupPath = backupFolder + @"\YedeklenenDosyalar\" + dosyaadi + GetResourceString(802);
                if (!(System.IO.File.Exists(backupPath)))
                {
                    StatusLabel.Text = backupPath + " Bu Dosya Sunucuda Mevcut Değil";
                    return;
                }
                // Disabled only after every early return has passed, so it stays off while the
                // background upload runs.
                actionButton.Enabled = false;

                UserCredential credential;
                // The client secrets are read from credentials.json in the program's folder; a
                // missing file throws here, and the catch below logs it.
                using (FileStream stream = new FileStream(Application.StartupPath + "\\credentials.json", FileMode.Open, FileAccess.Read))
                {
                    string credPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    // Tokens are kept in this file under the user's Documents folder, so only the
                    // first sign-in needs the browser consent screen.
                    credPath = Path.Combine(credPath, ".credentials/drive-dotnet-quickstart.json");

                    // .Result blocks the UI thread until sign-in finishes; passing true to
                    // FileDataStore makes credPath be used as a full path.
                    credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                    GoogleClientSecrets.Load(stream).Secrets, Scopes, "user", CancellationToken.None,
                    new FileDataStore(credPath, true)).Result;

                    MessageBox.Show(credPath);
                }

                // Create Drive API service.
                var service = new DriveService(new Google.Apis.Services.BaseClientService.Initializer()
                {
                    HttpClientInitializer = credential,
                    ApplicationName = DriveApplicationName,
                });

                FileInfo fileInfo = new FileInfo(backupPath);
                // The progress bar counts whole megabytes, so integer division truncates:
                // 52,428,800 bytes gives 50, and a file under 1 MB gives 0.
                progressBar1.Maximum = (int)(fileInfo.Length / 1024 / 1024);

                // Raised to 120 minutes so that a long upload of a large archive is not cut off by
                // the HTTP client's default timeout.
                service.HttpClient.Timeout = TimeSpan.FromMinutes(120);
                // StartUpload is async void, so this call returns as soon as the upload task
                // starts, and its errors never reach the catch below.
                StartUpload(service, backupPath, "YOUR_DRIVE_FILE_ID");
            }
            catch (Exception um)
            {
                // After logging, the exception is rethrown to whatever raised this event handler.
                WriteLog("Hata Oluştu" + um.Message);
                throw;
            }

        }
        #endregion

        #region DRIVE LİSTESİ
        /// <summary>
        /// Signs in as UploadBackupToDrive does and creates the Drive service.
        /// </summary>
        private DriveService CreateDriveService()
        {
            // Uses the same credentials.json and token path as UploadBackupToDrive, so a token
            // saved by either one is reused by the other.
            UserCredential credential;
            using (FileStream stream = new FileStream(Application.StartupPath + "\\credentials.json", FileMode.Open, FileAccess.Read))
            {
                string credPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".credentials/drive-dotnet-quickstart.json");
                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                GoogleClientSecrets.Load(stream).Secrets, Scopes, "user", CancellationToken.None,
                new FileDataStore(credPath, true)).Result;
            }
            return new DriveService(new Google.Apis.Services.BaseClientService.Initializer()
            {
                HttpClientInitializer = credential,
                ApplicationName = DriveApplicationName,
            });
        }

        /// <summary>
        /// Fills the account panel and lists the backups in the Drive folder: creation time, name,
        /// size in whole megabytes and id, as DownloadSelectedBackup reads them.
        /// </summary>
        private void ListDriveBackups()
        {
            try
            {
                DriveService service = CreateDriveService();
                // ShowAccount has its own catch, so an account error shows a message box and the
                // listing still goes ahead.
                ShowAccount(service);
                // Cleared before paging so the view holds only the items from this run.
                ResultsListView.Items.Clear();
                var request = service.Files.List();
                // Keeps only direct children of the folder that are not in the trash; the id is
                // placed inside single quotes in the query.
                request.Q = "'" + driveFolderId + "' in parents and trashed = false";
                // nextPageToken has to be listed in the fields, or the response leaves it out and
                // the loop stops after the first page.
                request.Fields = "nextPageToken, files(id, name, size, createdTime)";
                request.SupportsAllDrives = true;
                // Shared-drive items are returned only when both this flag and SupportsAllDrives
                // are set.
                request.IncludeItemsFromAllDrives = true;
                do
                {
                    Google.Apis.Drive.v3.Data.FileList files = request.Execute();
                    foreach (Google.Apis.Drive.v3.Data.File file in files.Files)
                    {
                        // The creation time is shown in local time; the columns after it must stay
                        // in the order that DeleteSelectedBackups reads.
                        ListViewItem item = new ListViewItem(file.CreatedTimeDateTimeOffset?.LocalDateTime.ToString());
                        item.SubItems.Add(file.Name);
                        // Sizes are truncated to whole megabytes: 1,572,864 bytes shows as "1 MB",
                        // and a file with no reported size shows as "0 MB".
                        item.SubItems.Add((file.Size ?? 0) / 1024 / 1024 + " MB");
                        item.SubItems.Add(file.Id);
                        ResultsListView.Items.Add(item);
                    }
                    // The last page has no token, and its null value ends the loop.
                    request.PageToken = files.NextPageToken;
                } while (request.PageToken != null);
            }
            catch (Exception ex)
            {
                WriteLog("Google Drive Hatası: " + ex.Message);
            }
        }

        /// <summary>
        /// Reloads the account panel and the folder listing so that a new upload appears in the
        /// list.
        /// </summary>
        private void ContinueAfterUpload()
        {
            ListDriveBackups();
        }

        /// <summary>
        /// Deletes the selected backups from Drive and removes them from the list.
        /// </summary>
        private void DeleteSelectedBackups()
        {
            try
            {
                DriveService service = CreateDriveService();
                // The selection is copied first, because removing items from the list view while
                // looping over SelectedItems would change the collection being looped over.
                foreach (ListViewItem item in new List<ListViewItem>(ResultsListView.SelectedItems.Cast<ListViewItem>()))
                {
                    try
                    {
                        // Column 3 holds the Drive id written by ListDriveBackups.
                        var request = service.Files.Delete(item.SubItems[3].Text);
                        request.SupportsAllDrives = true;
                        request.Execute();
                        WriteLog("Yedek Silindi: " + item.SubItems[1].Text);
                        // Removed from the view only after Drive accepts the delete; a failed item
                        // stays listed, and the inner catch lets the loop go on to the next item.
                        ResultsListView.Items.Remove(item);
                    }
                    catch (Exception ex)
                    {
                        WriteLog("Hata : " + item.SubItems[1].Text + " " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only if sign-in or service creation fails, before any item is touched.
                WriteLog("Google Drive Hatası: " + ex.Message);
            }
        }

        /// <summary>
        /// The size in gigabytes, rounded to two decimals.
        /// </summary>
        internal static decimal ToGigabytes(long bytes)
        {
            // 1024 cubed is 1,073,741,824, which fits in an int, and the division is done in
            // decimal; for example, 16,106,127,360 bytes gives 15.00.
            return Math.Round(bytes / (decimal)(1024 * 1024 * 1024), 2);
        }

        private static string GetResourceString(int index)
        {
            // Looks up a string by its number in the shared ResourceHost table.
            return ResourceHost.Strings.GetString(index);
        }
        #endregion

    }
}
