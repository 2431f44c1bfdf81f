/*
 * Event handlers for the main backup form, which share state through its controls and fields such
 * as IsResized, CommandLineArgs and ZipPassword. They store the advanced settings through
 * XmlDegerYaz under "Gelismis" and then restart the program. When a resource-defined command-line
 * argument is present, they shrink the window to a progress view and run the database backup
 * followed by the upload. Other handlers run a fixed series of shell commands for the chosen mode,
 * react to tab changes and clear the Temp folder. One also registers the program through an
 * external process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace SysBackUpp
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Every field is passed to XmlDegerYaz before RestartApplication, which must stay the last
		/// call because the program starts again from there.
		/// </summary>
		private void SaveSettings(object sender, EventArgs e)
		{
			string text = "";
			XmlDegerYaz("Gelismis", "Yol", this.TargetTextBox.Text);
			XmlDegerYaz("Gelismis", "Kls", this.SourceTextBox.Text);
			XmlDegerYaz("Gelismis", "Şifre", this.ZipPasswordTextBox.Text);
			XmlDegerYaz("Gelismis", "Indir", this.CompressCheckBox.Checked.ToString());
			XmlDegerYaz("Gelismis", "zip", this.EncryptCheckBox.Checked.ToString());
			XmlDegerYaz("Gelismis", "Sifreli", this.FolderPathBox.Text);
			XmlDegerYaz("Gelismis", "CTime", this.NetworkUserTextBox.Text);
			XmlDegerYaz("Gelismis", "WinRar", this.NetworkPasswordTextBox.Text);
			XmlDegerYaz("Gelismis", "dataSize", this.databaseComboBox.Text);
			XmlDegerYaz("Gelismis", "Senkron", this.IntervalTextBox.Text);
			XmlDegerYaz("Gelismis", (string)GetResourceString(3680), "");
			XmlDegerYaz("Gelismis", "Kompres", this.NameTextBox.Text);
			// Joins the items with ';' and no trailing separator, so items A and B give "A;B" and
			// an empty list gives "". Because the check tests the text so far, an empty first item
			// gets no separator after it: items "" and "B" give "B".
			for (int i = 0; i < this.FileListBox.Items.Count; i++)
			{
				if (text != "")
				{
					text += ";";
				}
				text += this.FileListBox.Items[i];
			}
			XmlDegerYaz("Gelismis", "fileNames", text);
			MessageBox.Show("Geli\u015fmiş ayarlar kaydedildi!", "MyBackUpp", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			RestartApplication();
		}

		private void SaveDatabaseSelection(object sender, EventArgs e)
		{
			XmlDegerYaz("Gelismis", "dataSize", this.databaseComboBox.Text);
		}

		/// <summary>
		/// The handler does its work at most once per form, because IsResized is set on the first
		/// full pass, and only when CommandLineArgs contains the resource-defined flag.
		/// </summary>
		private void RunAutomaticBackup(object sender, EventArgs e)
		{
			if (this.IsResized)
			{
				return;
			}
			if (!this.CommandLineArgs.Contains((string)GetResourceString(1574)))
			{
				return;
			}
			// Tabs are removed from the highest index down so each RemoveAt still finds its page;
			// removing index 1 first would shift the later pages. At least four tab pages must
			// exist.
			this.MainTabs.TabPages.RemoveAt(3);
			this.MainTabs.TabPages.RemoveAt(2);
			this.MainTabs.TabPages.RemoveAt(1);
			this.Width = 200;
			this.Height = 450;
			// Puts the window in the bottom-right corner of the first screen: on a 1920x1080
			// screen, Top is 1080-450=630 and Left is 1920-200=1720.
			this.Top = Screen.AllScreens[0].Bounds.Height - this.Height;
			this.Left = Screen.AllScreens[0].Bounds.Width - this.Width;
			this.OptionsPanel.Visible = false;
			this.SettingsPanel.Visible = false;
			this.progressBar1.Dock = DockStyle.Fill;
			this.IsResized = true;
			WriteLog((string)GetResourceString(4500));
			// The backup runs before the upload with a one-second pause between them, all on the
			// calling thread, so neither starts until the previous step returns.
			this.BackupDatabases(sender, e);
			Thread.Sleep(1000);
			this.UploadBackupToDrive(sender, e);
			WriteLog((string)GetResourceString(4538));
		}

		private void RemoveSelectedFolder(object sender, EventArgs e)
		{
			this.FileListBox.Items.Remove(this.FileListBox.SelectedItem);
		}

		/// <summary>
		/// Runs four commands built from resource strings around the selected mode text. If one
		/// throws, a failure note is appended and the exception is rethrown. The finally block runs
		/// a closing command and appends a final note whether or not a step failed.
		/// </summary>
		private void RunDatabaseCommands(object sender, EventArgs e)
		{
			string text = this.ModeComboBox.Text;
			try
			{
				this.LogTextBox.Text = (string)GetResourceString(4574);
				ExecuteCommand((string)GetResourceString(4614) + text + (string)GetResourceString(1664));
				ExecuteCommand((string)GetResourceString(4660) + text + (string)GetResourceString(4694));
				ExecuteCommand((string)GetResourceString(4660) + text + (string)GetResourceString(4726));
				ExecuteCommand((string)GetResourceString(4810) + text + (string)GetResourceString(4844));
			}
			catch (Exception)
			{
				this.LogTextBox.Text += (string)GetResourceString(4900);
				throw;
			}
			finally
			{
				ExecuteCommand((string)GetResourceString(4660) + text + (string)GetResourceString(4944));
				this.LogTextBox.Text += (string)GetResourceString(4978);
			}
		}

		private void ShowWarning(object sender, EventArgs e)
		{
			MessageBox.Show((string)GetResourceString(5012), (string)GetResourceString(5264), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// Index 2 opens frmpass with ZipPassword set and returns to the first tab on Cancel. Index
		/// 3 loads a fixed page and maximizes the window. Any other index, including the 0 set
		/// after Cancel, restores the normal window state.
		/// </summary>
		private void OnTabChanged(object sender, EventArgs e)
		{
			if (this.MainTabs.SelectedIndex == 2)
			{
				frmpass passwordForm = new frmpass();
				passwordForm.zippass = this.ZipPassword;
				if (passwordForm.ShowDialog() == DialogResult.Cancel)
				{
					this.MainTabs.SelectedIndex = 0;
				}
			}
			if (this.MainTabs.SelectedIndex == 3)
			{
				this.HelpBrowser.Url = new Uri("https://www.docs.example/tr/2019/12/18/load-xml-into-datagrid-c/");
				this.WindowState = FormWindowState.Maximized;
			}
			else
			{
				this.WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// The sender must be a PictureBox; otherwise the as-cast yields null and reading Image
		/// throws.
		/// </summary>
		private void UpdateLogoPanel(object sender, EventArgs e)
		{
			this.databaseComboBox.Visible = false;
			this.iconLayoutPanel.Visible = false;
			this.PreviewPanel.Visible = true;
			this.PreviewPanel.Dock = DockStyle.Fill;
			this.LogoBox.Image = (sender as PictureBox).Image;
		}

		/// <summary>
		/// Shows the icon panel again and hides the preview. databaseComboBox keeps the visibility
		/// UpdateLogoPanel gave it.
		/// </summary>
		private void ClosePreview(object sender, EventArgs e)
		{
			this.iconLayoutPanel.Visible = true;
			this.PreviewPanel.Visible = false;
		}

		private void OpenHelp(object sender, EventArgs e)
		{
			Process.Start((string)GetResourceString(5332));
		}

		private void OpenSupportPage(object sender, EventArgs e)
		{
			Process.Start((string)GetResourceString(5332));
		}

		private void ToggleListView(object sender, EventArgs e)
		{
			// Tile switches to Details, and any other view switches to Tile.
			this.ResultsListView.View = ((this.ResultsListView.View != View.Tile) ? View.Tile : View.Details);
		}

		private void SelectFolderPath(object sender, EventArgs e)
		{
			using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
			{
				if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
				{
					// The text changes only on OK with a non-empty path, so cancelling keeps the
					// previous folder.
					if (!string.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
					{
						this.FolderPathBox.Text = folderBrowserDialog.SelectedPath;
					}
				}
			}
		}

		private void OnUploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
		{
			// ProgressBar throws if the value falls outside its Minimum and Maximum.
			this.progressBar1.Value = e.ProgressPercentage;
		}

		private void ConfirmDeleteSelectedBackups(object sender, EventArgs e)
		{
			// With nothing selected, only a warning is shown; otherwise DeleteSelectedBackups runs
			// only after a Yes answer.
			if (this.ResultsListView.SelectedItems.Count == 0)
			{
				MessageBox.Show("L\u00fctfen Silinecek Yedekleri Se\u00e7in ve Tekrar Deneyin!", "Silinecekler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			DialogResult dialogResult = MessageBox.Show("Se\u00e7ili Yedekleri Silmek Ger\u00e7ekten Silmek \u0130stiyor musunuz?", "Secili Yedekler", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				DeleteSelectedBackups();
			}
		}

		private void ClearTempFolder(object sender, EventArgs e)
		{
			// Files are deleted first, then each subfolder recursively, inside Temp under the
			// Personal folder. If that folder does not exist, GetFiles throws
			// DirectoryNotFoundException.
			foreach (FileInfo fileInfo in new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Temp\\").GetFiles())
			{
				fileInfo.Delete();
			}
			foreach (DirectoryInfo directoryInfo in new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Temp\\").GetDirectories())
			{
				directoryInfo.Delete(true);
			}
		}

		private void ScheduleProgram(object sender, EventArgs e)
		{
			// Runs a hidden external program whose arguments join resource strings with this
			// executable's path and the start date text. The call waits for the program to exit
			// before the date is stored under a resource-defined key.
			Process process = new Process();
			process.StartInfo.UseShellExecute = false;
			process.StartInfo.CreateNoWindow = true;
			process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			process.StartInfo.FileName = (string)GetResourceString(5558);
			process.StartInfo.Arguments = string.Concat(new string[]
			{
				(string)GetResourceString(5578),
				GetExecutablePath(),
				(string)GetResourceString(5668),
				this.startDatePicker.Text,
				(string)GetResourceString(5696)
			});
			process.Start();
			process.WaitForExit();
			process.Dispose();
			XmlDegerYaz("Gelismis", (string)GetResourceString(3856), this.startDatePicker.Text);
		}

		private void StartDownload(object sender, EventArgs e)
		{
			this.StatusLabel.Text = "Otomatik Yedekleme Aktif";
			this.DownloadSelectedBackup();
		}

		private void RestartApplication()
		{
			// The program starts again, so that LoadConfiguration reads the saved settings.
			Application.Restart();
		}

		private string GetExecutablePath()
		{
			return Application.ExecutablePath;
		}

		/// <summary>
		/// The designer's component container is released only on explicit disposal, not from a
		/// finalizer, before the base Form releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
