/*
 * Downloads a backup chosen in the results list from Google Drive and shows upload progress on the
 * form. DownloadSelectedBackup authorizes with the client secrets in credentials.json beside the
 * executable and keeps the tokens in a file store under the user's personal folder. It then builds
 * a Drive service, takes the file id, size and title from the selected row, and streams the file
 * into the form's downloadStream field while each progress report is marshalled to the UI thread.
 * UploadHandler pairs an owner form with one upload report, and its UpdateUploadProgress sets the
 * bar, status label and log according to the upload status.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using Ionic.Zip;
using System.Diagnostics;
using Microsoft.Data.ConnectionUI;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;
using System.Threading;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v3;
using Google.Apis.Drive.v3.Data;
using Google.Apis.Upload;

using Google.Apis.Services;
using Google.Apis.Download;
using Google.Apis.Auth.OAuth2.Flows;
using AutoUpdaterDotNET;

namespace SysBackUpp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Because this method is async void, callers cannot await it or see its errors, so every
        /// failure is caught and logged here.
        /// </summary>
        private async void DownloadSelectedBackup()
        {
            try
            {
                UserCredential credential;
                using (var stream = new FileStream(Application.StartupPath + "/credentials.json", FileMode.Open, FileAccess.Read))
                {
                    // Passing true to FileDataStore means this combined string is used as a full
                    // folder path, not as a path under the application data folder.
                    string credPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    credPath = Path.Combine(credPath, ".credentials/drive-dotnet-quickstart.json");

                    // The call to Result waits for authorization to finish. The first run may ask
                    // the user for consent, and later runs reuse the token saved in the data
                    // store.
                    credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                GoogleClientSecrets.Load(stream).Secrets,
                Scopes,
                "user",
                CancellationToken.None,
                new Google.Apis.Util.Store.FileDataStore(credPath, true)).Result;
                    Console.WriteLine("Credential file saved to: " + credPath);
                }

                var initializer = new Google.Apis.Services.BaseClientService.Initializer()
                {
                    HttpClientInitializer = credential,
                    ApplicationName = DriveApplicationName,
                };
                var service = new Google.Apis.Drive.v3.DriveService(initializer);

                // Assumes one row is selected and that column 3 holds the Drive file id; with no
                // selection this index throws and the catch below logs it.
                string fileId = ResultsListView.SelectedItems[0].SubItems[3].Text;
                // The size column is read as whole megabytes, so "12 MB" gives a maximum of 12 *
                // 1024 * 1024 = 12582912 bytes; a non-numeric value throws and is logged.
                progressBar1.Maximum = Convert.ToInt32(ResultsListView.SelectedItems[0].SubItems[2].Text.Replace(" MB", "").ToString()) * 1024 * 1024;
                // The title is kept in a form field so that it is still available after this
                // method returns.
                backupTitle = ResultsListView.SelectedItems[0].SubItems[1].Text;

                var request = service.Files.Get(fileId);
                // The whole file builds up in memory, and each call replaces the stream held by
                // the form.
                downloadStream = new MemoryStream();

                // Each report is handed to the UI thread, where DownloadHandler shows it and saves
                // the downloaded bytes once the download is complete.
                request.MediaDownloader.ProgressChanged += progress => this.BeginInvoke(new MethodInvoker(new DownloadHandler { progress = progress, owner = this }.UpdateDownloadProgress));
                // Awaiting gives control back to the UI while the download runs. Later progress,
                // including completion, arrives only through ProgressChanged.
                await request.DownloadAsync(downloadStream, System.Threading.CancellationToken.None);


            }
            catch (Exception ex)
            {
                // The error is logged with a prefix and not rethrown, so the form stays open.
                WriteLog("Google Drive Hatası: " + ex.Message);
                return;
            }
        }

        private sealed partial class DownloadHandler
        {
            internal static DialogResult ShowCommonDialog(object dialog)
            {
                return ((CommonDialog)dialog).ShowDialog();
            }

            internal static object GetDialogFileName(object dialog)
            {
                return ((FileDialog)dialog).FileName;
            }

            /// <summary>
            /// ToArray copies the whole buffer whatever the stream's current position is.
            /// </summary>
            internal static object GetStreamBytes(object stream)
            {
                return ((MemoryStream)stream).ToArray();
            }

            /// <summary>
            /// WriteAllBytes creates the file or overwrites an existing one.
            /// </summary>
            internal static void SaveBytesToFile(object path, object bytes)
            {
                System.IO.File.WriteAllBytes((string)path, (byte[])bytes);
            }
        }

        /// <summary>
        /// Owner and progress must both be set before UpdateUploadProgress runs, since it reads and
        /// writes the owner's controls directly.
        /// </summary>
        private sealed class UploadHandler
        {
            public Form1 Owner;
            public IUploadProgress progress;

            internal void UpdateUploadProgress()
            {
                // Integer division turns bytes into whole megabytes, so 5,500,000 bytes gives 5.
                // The bar's Maximum must be in the same unit, or the assignment throws.
                Owner.progressBar1.Value = (int)(progress.BytesSent / 1024 / 1024);
                switch (progress.Status)
                {
                    case UploadStatus.Starting:
                        {
                            Owner.StatusLabel.Text = GetLocalizedString(11652);
                            Owner.WriteLog(Owner.StatusLabel.Text);
                            break;
                        }
                    case UploadStatus.Uploading:
                        {
                            // Shows the raw byte count between a localized prefix and suffix.
                            Owner.StatusLabel.Text = GetLocalizedString(11752) + progress.BytesSent.ToString() + GetLocalizedString(11780);
                            Owner.WriteLog(Owner.StatusLabel.Text);
                            break;
                        }
                    case UploadStatus.Completed:
                        {
                            Owner.StatusLabel.Text = GetLocalizedString(11710);
                            Owner.WriteLog(GetLocalizedString(11710));
                            // Turns the action button back on so the user can start again.
                            Owner.actionButton.Enabled = true;
                            // When the command line holds this entry, a completed upload ends the
                            // application instead of continuing with the next step.
                            if (Owner.CommandLineArgs.Contains(GetLocalizedString(1574)))
                            {
                                Application.Exit();
                            }
                            else
                            {
                                Owner.ContinueAfterUpload();
                            }
                            break;
                        }
                    case UploadStatus.Failed:
                        {
                            // Puts the message, stack trace, source, inner exception and HResult
                            // on separate lines. A null inner exception adds an empty string.
                            Owner.StatusLabel.Text = GetLocalizedString(11798) + Environment.NewLine + progress.Exception.Message + Environment.NewLine + progress.Exception.StackTrace + Environment.NewLine + progress.Exception.Source + Environment.NewLine + progress.Exception.InnerException + Environment.NewLine + GetLocalizedString(11828) + progress.Exception.HResult;
                            Owner.WriteLog(GetLocalizedString(11850) + Owner.StatusLabel.Text);
                            // With this command-line entry the application closes on failure too.
                            // Otherwise it stays open and does not continue.
                            if (Owner.CommandLineArgs.Contains(GetLocalizedString(1574)))
                            {
                                Application.Exit();
                            }
                            break;
                        }
                }
            }

            internal static string GetLocalizedString(int id)
            {
                return ResourceHost.Strings.GetString(id);
            }
        }

        /// <summary>
        /// Instance is one shared object. CreateFileInfo only builds a FileInfo for the path and
        /// does not check that the file exists.
        /// </summary>
        private sealed class FileInfoFactory
        {
            public static readonly FileInfoFactory Instance = new FileInfoFactory();
            public static Func<string, System.IO.FileInfo> FileInfoCreator;

            internal System.IO.FileInfo CreateFileInfo(string path)
            {
                return new System.IO.FileInfo(path);
            }
        }

    }
}
