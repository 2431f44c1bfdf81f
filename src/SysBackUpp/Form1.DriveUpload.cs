/*
 * Uploads a local file into a Google Drive backup folder and handles download progress for the
 * form. Upload_File creates the folder first if containerId is empty, then streams the file with
 * progress and response handlers attached. DownloadHandler pairs a progress snapshot with its
 * owning form. It moves the form's progress bar and writes status and log lines. On completion it
 * asks where to save the bytes in the form's downloadStream.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v3;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace SysBackUpp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Callers cannot await this async void method, so any failure, including one during the
        /// awaited upload, is reported only through StatusLabel in the catch below.
        /// </summary>
        async void Upload_File(DriveService _service, string _uploadFile)
        {
            // A 120-minute timeout lets a long chunked upload of a large file finish before the
            // client cancels it.
            _service.HttpClient.Timeout = TimeSpan.FromMinutes(120);
            try
            {

                // An empty containerId means no backup container exists yet; its id is created
                // once, saved to settings and then reused as the parent of every later upload.
                if (this.containerId == "")
                {
                    var FileMetaData = new Google.Apis.Drive.v3.Data.File();
                    FileMetaData.Name = this.containerPrefix + "_Backup";
                    FileMetaData.MimeType = "application/vnd.google-apps.folder";
                    var request = _service.Files.Create(FileMetaData);
                    // Asking for all fields ensures the response carries the folder Id used below.
                    request.Fields = "*";
                    var files = request.Execute();
                    XmlDegerYaz("GoogleDrive", "FolderId", files.Id);
                    this.containerId = files.Id;
                }
                var FileMetaData2 = new Google.Apis.Drive.v3.Data.File();
                FileMetaData2.Name = Path.GetFileName(_uploadFile);        // get file name 
                // The description joins the local time and the folder id, for example "SysBackUp
                // <now> <folderId>".
                FileMetaData2.Description = "SysBackUp " + DateTime.Now.ToString() + " " + this.containerId;
                FileMetaData2.Parents = new List<string> { this.containerId };
                using (FileStream fileStream = new System.IO.FileStream(_uploadFile, System.IO.FileMode.Open))
                {
                    var requestB1 = _service.Files.Create(FileMetaData2, fileStream, GetMimeType(_uploadFile));
                    // Drive chunk sizes go in 256 KB steps, so this is 262144 bytes per request; a
                    // 1 MB file takes four chunks.
                    requestB1.ChunkSize = 256 * 1024;
                    requestB1.ProgressChanged += OnUploadProgress;
                    requestB1.ResponseReceived += ShowUploadSucceeded;
                    // With no cancellation token, the upload ends only by finishing, failing or
                    // timing out.
                    await requestB1.UploadAsync(CancellationToken.None);
                }
            }
            catch (Exception ex)
            {
                // The inner exception's message is preferred because it usually holds the
                // underlying cause.
                this.StatusLabel.Text = "Upload error: " + (ex.InnerException ?? ex).Message;
            }
        }

        private sealed partial class DownloadHandler
        {
            public Google.Apis.Download.IDownloadProgress progress;
            public Form1 owner;

            internal void UpdateDownloadProgress()
            {
                // Values above Maximum are skipped because assigning them to Value would throw;
                // with Maximum 1000, a count of 1200 leaves the bar where it was.
                if ((int)progress.BytesDownloaded <= owner.progressBar1.Maximum)
                {
                    owner.progressBar1.Value = (int)progress.BytesDownloaded;
                }
                switch (progress.Status)
                {
                    case Google.Apis.Download.DownloadStatus.Downloading:
                        {
                            owner.StatusLabel.Text = "Downloaded bytes: " + progress.BytesDownloaded.ToString();
                            owner.WriteLog(owner.StatusLabel.Text);
                            break;
                        }
                    case Google.Apis.Download.DownloadStatus.Completed:
                        {
                            owner.StatusLabel.Text = "Download completed";
                            owner.WriteLog(owner.StatusLabel.Text);
                            SaveFileDialog dialog = new SaveFileDialog();
                            dialog.Filter = "All files|*.*";
                            dialog.OverwritePrompt = false;
                            dialog.CreatePrompt = false;
                            dialog.FileName = owner.backupTitle;
                            // If the dialog is cancelled, nothing is saved and backupTitle keeps
                            // its value.
                            if (ShowCommonDialog(dialog) != DialogResult.OK) return;
                            SaveBytesToFile(GetDialogFileName(dialog), GetStreamBytes(owner.downloadStream));
                            owner.backupTitle = "";
                            break;
                        }
                    case Google.Apis.Download.DownloadStatus.Failed:
                        {
                            owner.StatusLabel.Text = "Download failed";
                            owner.WriteLog(owner.StatusLabel.Text);
                            break;
                        }
                }
            }
        }
    }
}
