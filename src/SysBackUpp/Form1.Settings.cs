/*
 * Loads the form's stored settings into fields and controls, and reads and writes those settings
 * as key/value rows in an XML file under the startup folder. Every stored value is encrypted.
 * LoadConfiguration reads each setting through XmlDegerAl, which decrypts with DecryptString and
 * falls back to the raw text when that fails. XmlDegerYaz encrypts with EncryptString before
 * writing. Depending on two flags, LoadConfiguration hides panels, lists Drive backups and asks
 * SQL Server for database names, while ExecuteCommand runs statements on the shared sqlConnection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v3;
using Google.Apis.Services;
using Google.Apis.Drive.v3.Data;
using System.IO;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using Ionic.Zip;
using Directory = System.IO.Directory;
using File = System.IO.File;
using Google.Apis.Util.Store;
using System.Net.Http;
using System.Text;
using AutoUpdaterDotNET;

namespace SysBackUpp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each XmlDegerAl call below re-reads and decrypts the settings file, so the file is
        /// parsed once per key. The flags read here decide which later steps run, and the early
        /// returns leave the rest of the form unfilled.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void LoadConfiguration(object sender, EventArgs e)
        {
            WriteLog(GetResourceString(3616));
            containerId = XmlDegerAl(GetResourceString(3652), GetResourceString(3680));
            connectionString = XmlDegerAl(GetResourceString(3652), GetResourceString(3700));
            // A flag is set only when its stored text equals that exact resource string; any other
            // value, including a missing key, leaves the step enabled.
            skipDatabases = XmlDegerAl(GetResourceString(3652), GetResourceString(3736)) == GetResourceString(3758);
            skipDrive = XmlDegerAl(GetResourceString(3652), GetResourceString(3770)) == GetResourceString(3758);
            backupFolder = XmlDegerAl(GetResourceString(3652), GetResourceString(3788));
            extraFiles = XmlDegerAl(GetResourceString(3652), GetResourceString(3806)).Split(new char[] { ';' });
            ZipPasswordTextBox.Text = XmlDegerAl(GetResourceString(3652), GetResourceString(3830));
            ZipPassword = XmlDegerAl(GetResourceString(3652), GetResourceString(3830));
            startDatePicker.Text = XmlDegerAl(GetResourceString(3652), GetResourceString(3856));
            copyFolder = XmlDegerAl(GetResourceString(3652), GetResourceString(3884));
            driveFolderId = XmlDegerAl(GetResourceString(3652), GetResourceString(3904));
            if (driveFolderId == "")
                driveFolderId = GetResourceString(332);
            networkUserName = XmlDegerAl(GetResourceString(3652), GetResourceString(3924));
            networkPassword = XmlDegerAl(GetResourceString(3652), GetResourceString(3942));
            containerPrefix = XmlDegerAl(GetResourceString(3652), GetResourceString(3960));

            FolderPathBox.Text = copyFolder;
            NetworkPasswordTextBox.Text = networkPassword;
            NetworkUserTextBox.Text = networkUserName;
            NameTextBox.Text = driveFolderId;
            IntervalTextBox.Text = containerPrefix;

            // Database backups are on but there is no connection string, so the user is sent to
            // the tab at index 2. Everything below is skipped, including the Drive listing and the
            // database query.
            if (!skipDatabases && connectionString == "")
            {
                MessageBox.Show(GetResourceString(3992));
                MainTabs.SelectTab(2);
                SettingsPanel.Visible = false;
                return;
            }

            if (skipDatabases)
            {
                CompressCheckBox.CheckState = CheckState.Checked;
                databasePanel.Visible = false;
            }

            if (skipDrive)
            {
                EncryptCheckBox.CheckState = CheckState.Checked;
                ResultsListView.Visible = false;
                accountPanel.Visible = false;
                actionButton.Visible = false;
                SettingsPanel.Visible = false;
            }
            else
            {
                ListDriveBackups();
            }

            // Because of the earlier return, this branch is reached only when databases are
            // skipped. The form then switches to the tab at index 1 without filling the source
            // folder or the file list.
            if (connectionString == "")
            {
                MainTabs.SelectedIndex = 1;
                return;
            }

            SourceTextBox.Text = backupFolder;
            for (int i = 0; i < extraFiles.Length; i++)
                FileListBox.Items.Add(extraFiles[i]);

            try
            {
                TargetTextBox.Text = connectionString;
                maskedConnectionTextBox.Text = MaskConnectionString(connectionString);
                if (!skipDatabases)
                {
                    sqlConnection.ConnectionString = connectionString;
                    if (sqlConnection.State == ConnectionState.Open)
                        sqlConnection.Close();
                    sqlConnection.Open();

                    SqlCommand command = new SqlCommand();
                    DataTable table = new DataTable();
                    command.Connection = sqlConnection;
                    command.CommandText = GetResourceString(4048);
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = command;
                    adapter.Fill(table);
                    // The name column of each row is added to both combo boxes, so they list the
                    // same databases in query order.
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        ModeComboBox.Items.Add(table.Rows[i][GetResourceString(4238)]);
                        databaseComboBox.Items.Add(table.Rows[i][GetResourceString(4238)]);
                    }
                    sqlConnection.Close();

                    if (!skipDatabases)
                    {
                        // Saved selections are comma-separated. Split always returns at least one
                        // element, so selected[0] exists, and an empty first entry means nothing
                        // is restored. Each name is trimmed and ticked by name in the checkbox
                        // combo.
                        string[] selected = XmlDegerAl(GetResourceString(3652), GetResourceString(4250)).Split(new char[] { ',' });
                        if (selected[0] != "")
                        {
                            for (int i = 0; i < selected.Length; i++)
                                databaseComboBox.CheckBoxItems[selected[i].Trim()].Checked = true;
                        }
                    }
                }
            }
            catch (Win32Exception ex)
            {
                // Both handlers only log the message and rethrow, so the failure still reaches
                // whoever raised this event.
                WriteLog(ex.Message);
                throw;
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
                throw;
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void BrowseBackupFolder(object sender, EventArgs e)
        {
            using (FolderBrowserDialog m = new FolderBrowserDialog())
            {
                if (m.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrWhiteSpace(m.SelectedPath))
                        return;
                    SourceTextBox.Text = m.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Runs a non-query statement on the shared connection, opening it if needed and leaving it
        /// open. Returns the affected-row count, or -99 when an exception was caught and logged.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private int ExecuteCommand(string commandText)
        {
            if (sqlConnection.State != ConnectionState.Open)
                sqlConnection.Open();
            // With this flag set, SQL user errors arrive through InfoMessage at OnSqlInfoMessage
            // instead of as exceptions.
            sqlConnection.FireInfoMessageEventOnUserErrors = true;
            sqlConnection.InfoMessage += new SqlInfoMessageEventHandler(OnSqlInfoMessage);
            try
            {
                using (SqlCommand m = new SqlCommand())
                {
                    m.Connection = sqlConnection;
                    m.CommandText = commandText;
                    // Zero removes the time limit, so long statements are not cut off.
                    m.CommandTimeout = 0;
                    return m.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                WriteLog(GetResourceString(4272) + ex.Message);
                return -99;
            }
            finally
            {
                // Resetting in finally keeps repeated calls from stacking handlers that would log
                // each message several times. Removing a new delegate works because delegates for
                // the same method and target compare equal.
                sqlConnection.FireInfoMessageEventOnUserErrors = false;
                sqlConnection.InfoMessage -= new SqlInfoMessageEventHandler(OnSqlInfoMessage);
            }
        }

        /// <summary>
        /// A missing file yields an empty table with the key and value columns, so the lookup
        /// simply finds nothing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string XmlDegerAl(string xmlfile, string Key)
        {
            string value = string.Empty;
            DataSet ds = new DataSet();
            if (File.Exists(Application.StartupPath + GetResourceString(796) + xmlfile))
            {
                ds.ReadXml(Application.StartupPath + GetResourceString(796) + xmlfile);
            }
            else
            {
                ds.Tables.Add(GetResourceString(4316));
                ds.Tables[0].Columns.Add(GetResourceString(4336), typeof(string));
                ds.Tables[0].Columns.Add(GetResourceString(4346), typeof(string));
            }
            DataRow[] rows = ds.Tables[GetResourceString(4316)].Select(GetResourceString(4360) + Key + GetResourceString(1664));
            // Only a single matching row yields a value; zero or several matches leave the value
            // empty.
            if (rows.Length == 1)
                value = rows[0][GetResourceString(4346)].ToString();
            // Text that EncryptString did not produce with this key fails to decrypt and is
            // returned unchanged, so hand-written plain values still load.
            try
            {
                return DecryptString(value, encryptionKey);
            }
            catch (Exception)
            {
                return value;
            }
        }

        /// <summary>
        /// Encrypts Value first, then reads the file, updates or adds the row and rewrites the
        /// whole file on every call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void XmlDegerYaz(string xmlFile, string Key, string Value)
        {
            Value = EncryptString(Value, encryptionKey);
            DataSet ds = new DataSet();
            if (File.Exists(Application.StartupPath + GetResourceString(796) + xmlFile))
            {
                ds.ReadXml(Application.StartupPath + GetResourceString(796) + xmlFile);
            }
            else
            {
                ds.Tables.Add(GetResourceString(4316));
                ds.Tables[0].Columns.Add(GetResourceString(4336), typeof(string));
                ds.Tables[0].Columns.Add(GetResourceString(4346), typeof(string));
            }
            DataRow[] rows = ds.Tables[0].Select(GetResourceString(4360) + Key + GetResourceString(1664));
            // If no row, or more than one, matches the key, a new row is appended.
            if (rows.Length == 1)
            {
                rows[0][GetResourceString(4346)] = Value;
            }
            else
            {
                DataRow row = ds.Tables[GetResourceString(4316)].NewRow();
                row[GetResourceString(4336)] = Key;
                row[GetResourceString(4346)] = Value;
                ds.Tables[GetResourceString(4316)].Rows.Add(row);
            }
            ds.WriteXml(Application.StartupPath + GetResourceString(796) + xmlFile);
        }

        /// <summary>
        /// Fixed salt shared by both cipher methods. Changing it makes every stored value fail to
        /// decrypt, and XmlDegerAl would then return the raw Base64 text.
        /// </summary>
        private static readonly byte[] settingsSalt = { 0x53, 0x79, 0x73, 0x42, 0x61, 0x63, 0x6B, 0x55, 0x70, 0x70 };

        /// <summary>
        /// AES with a random IV, keyed from the given key, and an HMAC over the result, as Base64
        /// text, so that DecryptString refuses any text that this method did not produce.
        /// </summary>
        internal static string EncryptString(string text, string key)
        {
            // Both keys come from one derivation stream: the first 32 bytes key the HMAC and the
            // next 32 the AES key. DecryptString takes them in the same order, and swapping them
            // in only one method breaks every stored value.
            using (Rfc2898DeriveBytes derived = new Rfc2898DeriveBytes(key, settingsSalt, 1000))
            using (Aes aes = Aes.Create())
            using (HMACSHA256 hmac = new HMACSHA256(derived.GetBytes(32)))
            {
                aes.Key = derived.GetBytes(32);
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] body;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    // The layout is a 16-byte IV, then the ciphertext padded to whole 16-byte
                    // blocks, then the 32-byte HMAC over both. A 3-byte text gives 16 + 16 + 32 =
                    // 64 bytes, which is 88 Base64 characters.
                    body = aes.IV.Concat(encryptor.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
                }
                return Convert.ToBase64String(body.Concat(hmac.ComputeHash(body)).ToArray());
            }
        }

        internal static string DecryptString(string text, string key)
        {
            byte[] data = Convert.FromBase64String(text);
            using (Rfc2898DeriveBytes derived = new Rfc2898DeriveBytes(key, settingsSalt, 1000))
            using (Aes aes = Aes.Create())
            using (HMACSHA256 hmac = new HMACSHA256(derived.GetBytes(32)))
            {
                aes.Key = derived.GetBytes(32);
                // HashSize is 256 bits, so the last 32 bytes are the tag. A body under 32 bytes
                // cannot hold the IV plus one block. For the 64-byte example, bodyLength is 32,
                // with the IV in bytes 0–15 and the ciphertext in bytes 16–31.
                int bodyLength = data.Length - hmac.HashSize / 8;
                if (bodyLength < 32 || !hmac.ComputeHash(data, 0, bodyLength).SequenceEqual(data.Skip(bodyLength)))
                {
                    throw new CryptographicException("Şifreli değer bu anahtarla üretilmemiş.");
                }
                aes.IV = data.Take(16).ToArray();
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, bodyLength - 16));
                }
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void BrowseAndAddFolder(object sender, EventArgs e)
        {
            // A folder is skipped only if the exact same path string is already listed; paths that
            // differ in case or a trailing separator are added again.
            using (FolderBrowserDialog m = new FolderBrowserDialog())
            {
                if (m.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrWhiteSpace(m.SelectedPath))
                        return;
                    if (FileListBox.Items.Contains(m.SelectedPath))
                        return;
                    FileListBox.Items.Add(m.SelectedPath);
                }
            }
        }
    }
}
