/*
 * Backs up the SQL Server databases checked in databaseComboBox, packs the backup files and any
 * extra folders into one zip, and can copy that zip to another folder. BackupDatabases drives the
 * run: it names one backup per database, calls BackupDatabase for each, waits for OnSqlInfoMessage
 * to put a finishing message in StatusLabel, then builds the zip and copies it. WriteLog appends
 * to a dated log file and is called during the run, from the server message handler and on errors.
 * The other helpers share the form's fields, such as sqlConnection and StatusLabel.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Net.Security;
using Microsoft.Data.ConnectionUI;
using Ionic.Zip;


using System.Reflection.Emit;

using PresentationControls;


using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Drive.v3;
using Google.Apis.Drive.v3.Data;
using Google.Apis.Upload;



namespace SysBackUpp
{
    public partial class Form1 : System.Windows.Forms.Form 
    {
		/// <summary>
		/// Appends one timestamped line per call and opens and closes the writer inside the call,
		/// so the file is not held open between calls. A failure while writing is swallowed after
		/// the writer is closed, so it never reaches the caller.
		/// </summary>
		public void WriteLog(string msj)
		{
			// The month and day use the same resource format string, and the year has no format
			// string.
			string logDate = DateTime.Now.Date.Year.ToString() + DateTime.Now.Date.Month.ToString((string)GetResourceString(632)) + DateTime.Now.Date.Day.ToString((string)GetResourceString(632));
			if (!Directory.Exists(Application.StartupPath + (string)GetResourceString(2916)))
			{
				Directory.CreateDirectory(Application.StartupPath + (string)GetResourceString(2916));
			}
			try
			{
				// The log file is one per day, named by date, inside the folder created above.
				FileInfo FILE = new FileInfo(Application.StartupPath + (string)GetResourceString(2916) + "\\" + logDate + ".txt");
				if (!FILE.Exists)
				{
					 // logWriter is a form field, so the catch below closes whichever writer this
					 // call last opened.
					 logWriter = FILE.CreateText();
				}
				else {
					logWriter = FILE.AppendText();
				}
				logWriter.WriteLine(DateTime.Now.ToString((string)GetResourceString(2968)) + ": " + msj);
				logWriter.Flush();
				logWriter.Close();
			}catch {
				if (logWriter != null) logWriter.Close();
			}}
        private void BackupDatabases(object sender, EventArgs e)
        {
			// The keys are the checked item texts. Add throws on a duplicate text, and that
			// happens before the try, so the button and error logging below are not involved.
			Dictionary<string, string> list = new Dictionary<string, string>();
			for(int i = 0; i < databaseComboBox.Items.Count; i++)
			{
				if (!databaseComboBox.CheckBoxItems[i].Checked) { continue; }
				// The value is the database name followed by the formatted year, month and day,
				// and it becomes that database's backup file name.
				list.Add(databaseComboBox.CheckBoxItems[i].Text, databaseComboBox.CheckBoxItems[i].Text + DateTime.Now.Year.ToString((string)GetResourceString(620)) + DateTime.Now.Month.ToString((string)GetResourceString(632)) + DateTime.Now.Day.ToString((string)GetResourceString(632)));

			}
			try
			{
				// Disabled for the whole run. The finally re-enables it on every path, including
				// the early returns.
				backupButton.Enabled = false;
				string backupName = DateTime.Now.Year.ToString((string)GetResourceString(620)) + DateTime.Now.Month.ToString((string)GetResourceString(632)) + DateTime.Now.Day.ToString((string)GetResourceString(632));

				if (!skipDatabases)
				{
					if (list.Count == 0)
					{
						WriteLog("Hiçbir Sql dosyası seçilmemiş!");
						// When CommandLineArgs contains "2" the run exits the application after logging,
						// both here and on any failure below.
						if (CommandLineArgs.Contains("2"))
						{
							Application.Exit();
						}
						return;
					}
					foreach(KeyValuePair<string, string> a in list)
					{
						// After the loop, backupName holds the last database's name, and the zip
						// keeps that name when only one database is listed.
						backupName = a.Value;
						// ConnectionString can only be set while the connection is closed. Closing
						// first lets each backup reopen with connectionString applied.
						if (sqlConnection.State == ConnectionState.Open)
						{
							sqlConnection.Close();
						}
						sqlConnection.ConnectionString = connectionString;
						BackupDatabase(sqlConnection, a.Key, a.Key + @"\", DateTime.Now.Date.ToString() + (string)GetResourceString(2210), backupFolder + @"\YedeklenenDosyalar\" + backupName + (string)GetResourceString(2246));
					}
					// This polls StatusLabel on the UI thread. It only ends once the text holds
					// one of these messages, which OnSqlInfoMessage writes. BackupDatabase runs
					// synchronously, so those messages have already arrived by the time the loop
					// starts.
					while (true)
					{
						if (StatusLabel.Text.Contains((string)GetResourceString(2422)) || StatusLabel.Text.Contains((string)GetResourceString(2470)))
						{
							break;
						}
						if (StatusLabel.Text.Contains((string)GetResourceString(2258)))
						{
							StatusLabel.Text = (string)GetResourceString(2308);
							// This leaves without zipping or copying. The outer finally still
							// re-enables the button.
							return;
						}
					}

				}

				
				progressBar1.Maximum = 100;


				// Removes any zip left from an earlier run under each database's name before a new
				// one is saved.
				foreach (KeyValuePair<string, string> kvp in list)
				{
					backupName = kvp.Value;
					if (System.IO.File.Exists(backupFolder + @"\YedeklenenDosyalar\" + backupName + (string)GetResourceString(802)))
					{
						System.IO.File.Delete(backupFolder + @"\YedeklenenDosyalar\" + backupName + (string)GetResourceString(802));
					}
				}
				ZipFile zip = new ZipFile();
				try
				{
					StatusLabel.Text = "Zip Dosyası Oluşturuluyor...";
					StatusLabel.Refresh();
					zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
					// An empty ZipPassword leaves the archive without a password.
					if (ZipPassword != "")
					{
						zip.Password = ZipPassword;
					}
					if (!skipDatabases)
					{						

					foreach (KeyValuePair<string, string> kvp2 in list)
					{
						try
						{
							backupName = kvp2.Value;
							// Each backup file is stored under the DB folder in the archive. A
							// file that fails is logged, and the rest are still added.
							zip.AddFile(backupFolder + @"\YedeklenenDosyalar\" + backupName + (string)GetResourceString(2246), @"\DB");
						}
						catch (Exception ex5)
						{
							WriteLog("Hata : " + ex5.Message);
						}
					} 

					}

					// The handlers are attached after the database files are added, so they report
					// the extra folders and the save.
					zip.AddProgress += OnZipAddProgress;
					zip.SaveProgress += OnZipSaveProgress;
					if (extraFiles != null)
					{
						for (int ii = 0; ii < extraFiles.Length; ii++)
						{
							try
							{
								// Empty entries are skipped. Each folder is stored in the archive
								// under its own path.
								if (extraFiles[ii] != "")
									zip.AddDirectory(extraFiles[ii], extraFiles[ii]);
							}
							catch (Exception ex2)
							{
								WriteLog("Hata : " + ex2.Message);
							}
						}
					}
					// With two or more databases, the zip gets a resource prefix plus today's date
					// instead of one database's name. With none listed, it keeps the plain date
					// set before the database step.
					if (list.Count > 1)
                     {
						backupName = (string)GetResourceString(766) + DateTime.Now.Year.ToString((string)GetResourceString(620)) + DateTime.Now.Month.ToString((string)GetResourceString(632)) + DateTime.Now.Day.ToString((string)GetResourceString(632));
					}
					zip.Save(backupFolder + @"\YedeklenenDosyalar\" + backupName + (string)GetResourceString(802));
				}
				finally
                 {
					if (zip != null) zip.Dispose();
				}
				// The non-short-circuit & evaluates every operand, which is harmless here because
				// each is only a null-or-empty test. All three values are required to open a
				// credentialed connection to copyFolder before copying.
				if (!string.IsNullOrEmpty(networkUserName) & !string.IsNullOrEmpty(networkPassword) & !string.IsNullOrEmpty(copyFolder))
				{
					StatusLabel.Text = "DB Yedeği kopyalanıyor...";
					StatusLabel.Refresh();
					System.Net.NetworkCredential credentials = new System.Net.NetworkCredential(networkUserName, networkPassword);
					// The connection is disposed in the finally after the copy. The return below
					// then skips the uncredentialed copy that follows.
					NetworkConnection networkConnection = new NetworkConnection(copyFolder, credentials);
					try
					{
						// An existing file with the same name in the target folder is overwritten.
						System.IO.File.Copy(backupFolder + @"\YedeklenenDosyalar\" + backupName + (string)GetResourceString(802), copyFolder + @"\YedeklenenDosyalar\" + backupName + (string)GetResourceString(802), true);
						StatusLabel.Text = "Kopyalama Tamamlandı.";
						return;
					}
					finally
                     {
						if (networkConnection != null) networkConnection.Dispose();
					}
				}
				// Without full credentials, the copy runs with the process's own access to
				// copyFolder.
				if (!string.IsNullOrEmpty(copyFolder))
				{
					StatusLabel.Text = "DB Yedeği kopyalanıyor...";
					StatusLabel.Refresh();
					System.IO.File.Copy(backupFolder + @"\YedeklenenDosyalar\" + backupName + (string)GetResourceString(802), copyFolder + @"\YedeklenenDosyalar\" + backupName + (string)GetResourceString(802), true);
					StatusLabel.Text = "Kopyalama Tamamlandı.";
				}
			}
			catch (Exception ex)
			{
				// Every failure in the run ends here, with only the message text logged.
				WriteLog("Hata : " + ex.Message);
				if (CommandLineArgs.Contains("2"))
				{
					Application.Exit();
				}
			}
            finally
            {
				backupButton.Enabled = true;
			}
		}
		private void OnZipSaveProgress(object sender, SaveProgressEventArgs e)
		{
			// Turns the status green for two seconds and then back to black. The Sleep blocks the
			// UI thread for that time.
			if (e.EventType == ZipProgressEventType.Saving_Completed)
			{
				StatusLabel.Text = "Zip Dosyası Oluşturuluyor...";
				StatusLabel.ForeColor = Color.Green;
				StatusLabel.Refresh();
				Thread.Sleep(2000);
				StatusLabel.ForeColor = Color.Black;
				StatusLabel.Refresh();
			}
		}
		private void OnZipAddProgress(object sender, AddProgressEventArgs e)
		{
			// Writes every event type to the console, whatever the type.
			Console.WriteLine(e.EventType.ToString());
			if (e.EventType == ZipProgressEventType.Adding_Completed)
			{
				StatusLabel.Text = "Zip Dosyası Oluşturuluyor...";
				StatusLabel.Refresh();
			}
			// Shows the name of each entry as it is added, replacing the text set just above.
			if (e.CurrentEntry != null)
			{
				StatusLabel.Text = "Zip Dosyası Ekleniyor: " + e.CurrentEntry.FileName;
				StatusLabel.Refresh();
			}
		}
		/// <summary>
		/// Opens the connection if needed and runs one BACKUP DATABASE. The database name and path
		/// are passed as parameters. WITH INIT overwrites existing backup sets in the file at path.
		/// A CommandTimeout of 0 removes the time limit for large databases.
		/// </summary>
		private void BackupDatabase(SqlConnection connection, string database, string backupSetName, string description, string path)
		{
			if (connection.State != ConnectionState.Open)
			{
				connection.Open();
			}
			// As in ExecuteCommand, the server's messages reach OnSqlInfoMessage, and so
			// StatusLabel, for this call only.
			connection.FireInfoMessageEventOnUserErrors = true;
			connection.InfoMessage += new SqlInfoMessageEventHandler(OnSqlInfoMessage);
			try
			{
				using (SqlCommand command = new SqlCommand("BACKUP DATABASE @database TO DISK = @path WITH INIT, NAME = @name, DESCRIPTION = @description", connection))
				{
					command.CommandTimeout = 0;
					command.Parameters.AddWithValue("@database", database);
					command.Parameters.AddWithValue("@path", path);
					command.Parameters.AddWithValue("@name", backupSetName);
					command.Parameters.AddWithValue("@description", description);
					command.ExecuteNonQuery();
				}
			}
			finally
			{
				connection.FireInfoMessageEventOnUserErrors = false;
				// Removing a new delegate instance works because delegates compare equal by target
				// and method.
				connection.InfoMessage -= new SqlInfoMessageEventHandler(OnSqlInfoMessage);
			}
		}
		private void OnSqlInfoMessage(object sender, SqlInfoMessageEventArgs e)
		{
			// Each message overwrites StatusLabel, so the last one stays, and that is the text the
			// wait loop in BackupDatabases checks. Every message is also added to LogTextBox and
			// the log file.
			foreach (SqlError error in e.Errors)
			{
				StatusLabel.Text = error.Message;
				LogTextBox.AppendText(error.Message + Environment.NewLine);
				WriteLog(error.Message);
			}
		}
		private void ChooseConnection(object sender, EventArgs e)
		{
			using (DataConnectionDialog dialog = new DataConnectionDialog())
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					// The full string goes to TargetTextBox, and only the masked copy goes to
					// maskedConnectionTextBox.
					TargetTextBox.Text = dialog.ConnectionString;
					maskedConnectionTextBox.Text = MaskConnectionString(dialog.ConnectionString);
				}
			}
		}
		/// <summary>
		/// The connection string with its password shown as asterisks.
		/// </summary>
		internal static string MaskConnectionString(string connection)
		{
			// The builder throws on a malformed string. The returned string is rebuilt by the
			// builder, so its key order and spelling may differ from the input.
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connection);
			if (builder.Password != "")
			{
				// The length is kept. For example, a password "abc" becomes "***".
				builder.Password = new string('*', builder.Password.Length);
			}
			return builder.ConnectionString;
		}
		private bool HasBackupFromToday(string databaseName)
		{
			// The connection is reopened for the query and left open afterwards.
			if (sqlConnection.State == ConnectionState.Open)
			{
				sqlConnection.Close();
			}
			sqlConnection.Open();
			SqlCommand sqlCommand = new SqlCommand("select * from (SELECT database_name AS veritabani,(CONVERT(bigint, backup_size) / 1048576.0) as BackupMB,user_name as Username, machine_name as Client, convert(Date,backup_finish_date) AS yedek_tarihi FROM msdb.dbo.backupset WHERE type = 'D' and database_name=@databaseName ) as a WHERE yedek_tarihi = convert(Date, getdate())", sqlConnection);
			// A null name is sent as DBNull, which matches no row, so the result is false.
			sqlCommand.Parameters.AddWithValue("@databaseName", (object)databaseName ?? DBNull.Value);
			System.Data.DataTable dataTable = new System.Data.DataTable();
			SqlDataAdapter da = new SqlDataAdapter();
			da.SelectCommand = sqlCommand;
			da.Fill(dataTable);
			// Any full backup finishing today counts as existing; none returns false.
			if (dataTable.Rows.Count == 0)
			{
				return false;
			}
			return true;
		}
		private static void CheckForUpdates()
		{
			// The update URL is made by putting the product name plus a resource suffix into a
			// resource format string.
			string updateUrl = string.Format((string)GetResourceString(3492), Application.ProductName + (string)GetResourceString(3574));
			AutoUpdaterDotNET.AutoUpdater.RunUpdateAsAdmin = true;
			// Synchronous makes Start run the check before returning. Remind-later is offered,
			// with a default of one hour.
			AutoUpdaterDotNET.AutoUpdater.Synchronous = true;
			AutoUpdaterDotNET.AutoUpdater.AppTitle = "Veltaro Sql Backup Updater";
			AutoUpdaterDotNET.AutoUpdater.RemindLaterTimeSpan = AutoUpdaterDotNET.RemindLaterFormat.Hours;
			AutoUpdaterDotNET.AutoUpdater.RemindLaterAt = 1; 
			AutoUpdaterDotNET.AutoUpdater.LetUserSelectRemindLater = true;
			AutoUpdaterDotNET.AutoUpdater.Start(updateUrl);
		}
	}
}
