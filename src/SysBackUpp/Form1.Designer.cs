using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;
using System.Data.SqlClient;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v3;
using Google.Apis.Services;
using Google.Apis.Download;
using PresentationControls;
using AutoUpdaterDotNET;

namespace SysBackUpp
{
    public partial class Form1 : Form
    {
        #region FORM TASARIMI
        /// <summary>
        /// Layout is suspended while all controls are built and only resumed at the end, so docking
        /// is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            PresentationControls.CheckBoxProperties checkBoxProperties1 = new PresentationControls.CheckBoxProperties();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.startButton = new System.Windows.Forms.Button();
            this.iconImageList = new System.Windows.Forms.ImageList(this.components);
            this.maskedConnectionTextBox = new System.Windows.Forms.TextBox();
            this.MainTabs = new System.Windows.Forms.TabControl();
            this.backupTabPage = new System.Windows.Forms.TabPage();
            this.OptionsPanel = new System.Windows.Forms.Panel();
            this.databasePanel = new System.Windows.Forms.Panel();
            this.statusLabel = new System.Windows.Forms.Label();
            this.addButton = new System.Windows.Forms.Button();
            this.accountPanel = new System.Windows.Forms.Panel();
            this.ResultsListView = new System.Windows.Forms.ListView();
            this.sizeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.typeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.downloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountLabel = new System.Windows.Forms.Label();
            this.actionButton = new System.Windows.Forms.Button();
            this.backupButton = new System.Windows.Forms.Button();
            this.scheduleTabPage = new System.Windows.Forms.TabPage();
            this.infoLabel = new System.Windows.Forms.Label();
            this.LogTextBox = new System.Windows.Forms.TextBox();
            this.scheduleLabel = new System.Windows.Forms.Label();
            this.runNowButton = new System.Windows.Forms.Button();
            this.ModeComboBox = new System.Windows.Forms.ComboBox();
            this.restoreTabPage = new System.Windows.Forms.TabPage();
            this.filterLabel = new System.Windows.Forms.Label();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.extensionLabel = new System.Windows.Forms.Label();
            this.IntervalTextBox = new System.Windows.Forms.TextBox();
            this.dayLabel = new System.Windows.Forms.Label();
            this.NetworkPasswordTextBox = new System.Windows.Forms.TextBox();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.NetworkUserTextBox = new System.Windows.Forms.TextBox();
            this.testButton = new System.Windows.Forms.Button();
            this.folderLabel = new System.Windows.Forms.Label();
            this.FolderPathBox = new System.Windows.Forms.TextBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.startDatePicker = new System.Windows.Forms.DateTimePicker();
            this.scheduleButton = new System.Windows.Forms.Button();
            this.clearTempButton = new System.Windows.Forms.Button();
            this.EncryptCheckBox = new System.Windows.Forms.CheckBox();
            this.CompressCheckBox = new System.Windows.Forms.CheckBox();
            this.deleteButton = new System.Windows.Forms.Button();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.ZipPasswordTextBox = new System.Windows.Forms.TextBox();
            this.TargetTextBox = new System.Windows.Forms.TextBox();
            this.saveSettingsButton = new System.Windows.Forms.Button();
            this.userLabel = new System.Windows.Forms.Label();
            this.addFolderButton = new System.Windows.Forms.Button();
            this.FileListBox = new System.Windows.Forms.ListBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.pathLabel = new System.Windows.Forms.Label();
            this.SourceTextBox = new System.Windows.Forms.TextBox();
            this.driveTabPage = new System.Windows.Forms.TabPage();
            this.driveSplitContainer = new System.Windows.Forms.SplitContainer();
            this.HelpBrowser = new System.Windows.Forms.WebBrowser();
            this.PreviewPanel = new System.Windows.Forms.Panel();
            this.openButton = new System.Windows.Forms.Button();
            this.LogoBox = new System.Windows.Forms.PictureBox();
            this.iconLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bannerPictureBox = new System.Windows.Forms.PictureBox();
            this.closeIcon = new System.Windows.Forms.PictureBox();
            this.fileIcon = new System.Windows.Forms.PictureBox();
            this.databaseIcon = new System.Windows.Forms.PictureBox();
            this.folderIcon = new System.Windows.Forms.PictureBox();
            this.storageIcon = new System.Windows.Forms.PictureBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusTextLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.SettingsPanel = new System.Windows.Forms.Panel();
            this.checkPictureBox = new System.Windows.Forms.PictureBox();
            this.detailsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.limitLabel = new System.Windows.Forms.Label();
            this.emailLabel = new System.Windows.Forms.Label();
            this.usedQuotaLabel = new System.Windows.Forms.Label();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.quotaGraphic = new System.Windows.Forms.PictureBox();
            this.freeQuotaLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.lastBackupLabel = new System.Windows.Forms.Label();
            this.nextBackupLabel = new System.Windows.Forms.Label();
            this.databaseComboBox = new PresentationControls.CheckBoxComboBox();
            this.MainTabs.SuspendLayout();
            this.backupTabPage.SuspendLayout();
            this.OptionsPanel.SuspendLayout();
            this.databasePanel.SuspendLayout();
            this.accountPanel.SuspendLayout();
            this.trayMenu.SuspendLayout();
            this.scheduleTabPage.SuspendLayout();
            this.restoreTabPage.SuspendLayout();
            this.driveTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.driveSplitContainer)).BeginInit();
            this.driveSplitContainer.Panel1.SuspendLayout();
            this.driveSplitContainer.Panel2.SuspendLayout();
            this.driveSplitContainer.SuspendLayout();
            this.PreviewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoBox)).BeginInit();
            this.iconLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.databaseIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storageIcon)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SettingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkPictureBox)).BeginInit();
            this.detailsLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quotaGraphic)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(3, 310);
            this.progressBar1.Name = (string)GetResourceString(5780);
            this.progressBar1.Size = new System.Drawing.Size(943, 54);
            this.progressBar1.TabIndex = 2;
            // 
            // startButton
            // 
            this.startButton.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.startButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.startButton.ImageKey = (string)GetResourceString(5808);
            this.startButton.ImageList = this.iconImageList;
            this.startButton.Location = new System.Drawing.Point(647, 4);
            this.startButton.Name = (string)GetResourceString(5850);
            this.startButton.Size = new System.Drawing.Size(219, 25);
            this.startButton.TabIndex = 4;
            this.startButton.Text = (string)GetResourceString(5888);
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.ChooseConnection);
            // 
            // iconImageList
            // 
            this.iconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject((string)GetResourceString(5926))));
            this.iconImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.iconImageList.Images.SetKeyName(0, (string)GetResourceString(5808));
            this.iconImageList.Images.SetKeyName(1, (string)GetResourceString(5974));
            this.iconImageList.Images.SetKeyName(2, (string)GetResourceString(6008));
            this.iconImageList.Images.SetKeyName(3, (string)GetResourceString(6052));
            this.iconImageList.Images.SetKeyName(4, (string)GetResourceString(6102));
            this.iconImageList.Images.SetKeyName(5, (string)GetResourceString(6142));
            this.iconImageList.Images.SetKeyName(6, (string)GetResourceString(6164));
            this.iconImageList.Images.SetKeyName(7, (string)GetResourceString(6184));
            this.iconImageList.Images.SetKeyName(8, (string)GetResourceString(6204));
            this.iconImageList.Images.SetKeyName(9, (string)GetResourceString(184));
            this.iconImageList.Images.SetKeyName(10, (string)GetResourceString(6234));
            // 
            // maskedConnectionTextBox
            // 
            this.maskedConnectionTextBox.Enabled = false;
            this.maskedConnectionTextBox.Location = new System.Drawing.Point(0, 6);
            this.maskedConnectionTextBox.Name = (string)GetResourceString(6272);
            this.maskedConnectionTextBox.Size = new System.Drawing.Size(640, 22);
            this.maskedConnectionTextBox.TabIndex = 5;
            // 
            // MainTabs
            // 
            this.MainTabs.Controls.Add(this.backupTabPage);
            this.MainTabs.Controls.Add(this.scheduleTabPage);
            this.MainTabs.Controls.Add(this.restoreTabPage);
            this.MainTabs.Controls.Add(this.driveTabPage);
            this.MainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabs.Location = new System.Drawing.Point(12, 72);
            this.MainTabs.Name = (string)GetResourceString(6292);
            this.MainTabs.SelectedIndex = 0;
            this.MainTabs.Size = new System.Drawing.Size(957, 394);
            this.MainTabs.TabIndex = 8;
            this.MainTabs.SelectedIndexChanged += new System.EventHandler(this.OnTabChanged);
            // 
            // backupTabPage
            // 
            this.backupTabPage.Controls.Add(this.OptionsPanel);
            this.backupTabPage.Controls.Add(this.progressBar1);
            this.backupTabPage.Location = new System.Drawing.Point(4, 23);
            this.backupTabPage.Name = (string)GetResourceString(6318);
            this.backupTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.backupTabPage.Size = new System.Drawing.Size(949, 367);
            this.backupTabPage.TabIndex = 0;
            this.backupTabPage.Text = (string)GetResourceString(6338);
            this.backupTabPage.UseVisualStyleBackColor = true;
            // 
            // OptionsPanel
            // 
            this.OptionsPanel.Controls.Add(this.databasePanel);
            this.OptionsPanel.Controls.Add(this.accountPanel);
            this.OptionsPanel.Controls.Add(this.actionButton);
            this.OptionsPanel.Controls.Add(this.backupButton);
            this.OptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OptionsPanel.Location = new System.Drawing.Point(3, 3);
            this.OptionsPanel.Name = (string)GetResourceString(272);
            this.OptionsPanel.Size = new System.Drawing.Size(943, 307);
            this.OptionsPanel.TabIndex = 11;
            // 
            // databasePanel
            // 
            this.databasePanel.Controls.Add(this.databaseComboBox);
            this.databasePanel.Controls.Add(this.statusLabel);
            this.databasePanel.Controls.Add(this.addButton);
            this.databasePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.databasePanel.Location = new System.Drawing.Point(0, 0);
            this.databasePanel.Name = (string)GetResourceString(6352);
            this.databasePanel.Size = new System.Drawing.Size(328, 87);
            this.databasePanel.TabIndex = 11;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(3, 4);
            this.statusLabel.Name = (string)GetResourceString(6366);
            this.statusLabel.Size = new System.Drawing.Size(101, 14);
            this.statusLabel.TabIndex = 8;
            this.statusLabel.Text = (string)GetResourceString(6382);
            // 
            // addButton
            // 
            this.addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addButton.Location = new System.Drawing.Point(3, 51);
            this.addButton.Name = (string)GetResourceString(6420);
            this.addButton.Size = new System.Drawing.Size(315, 23);
            this.addButton.TabIndex = 10;
            this.addButton.Text = (string)GetResourceString(6450);
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.SaveDatabaseSelection);
            // 
            // accountPanel
            // 
            this.accountPanel.Controls.Add(this.ResultsListView);
            this.accountPanel.Controls.Add(this.accountLabel);
            this.accountPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.accountPanel.Location = new System.Drawing.Point(328, 0);
            this.accountPanel.Name = (string)GetResourceString(6506);
            this.accountPanel.Size = new System.Drawing.Size(615, 307);
            this.accountPanel.TabIndex = 13;
            // 
            // ResultsListView
            // 
            this.ResultsListView.BackColor = System.Drawing.Color.White;
            this.ResultsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.sizeColumnHeader,
            this.dateColumnHeader,
            this.typeColumnHeader,
            this.nameColumnHeader});
            this.ResultsListView.ContextMenuStrip = this.trayMenu;
            this.ResultsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultsListView.Font = new System.Drawing.Font((string)GetResourceString(82), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ResultsListView.HideSelection = false;
            this.ResultsListView.LargeImageList = this.iconImageList;
            this.ResultsListView.Location = new System.Drawing.Point(0, 17);
            this.ResultsListView.Margin = new System.Windows.Forms.Padding(1);
            this.ResultsListView.MultiSelect = false;
            this.ResultsListView.Name = (string)GetResourceString(6522);
            this.ResultsListView.ShowGroups = false;
            this.ResultsListView.ShowItemToolTips = true;
            this.ResultsListView.Size = new System.Drawing.Size(615, 290);
            this.ResultsListView.SmallImageList = this.iconImageList;
            this.ResultsListView.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.ResultsListView.TabIndex = 12;
            this.ResultsListView.TileSize = new System.Drawing.Size(270, 75);
            this.ResultsListView.UseCompatibleStateImageBehavior = false;
            this.ResultsListView.View = System.Windows.Forms.View.Tile;
            // 
            // sizeColumnHeader
            // 
            this.sizeColumnHeader.Text = (string)GetResourceString(6542);
            this.sizeColumnHeader.Width = 150;
            // 
            // dateColumnHeader
            // 
            this.dateColumnHeader.Text = (string)GetResourceString(6554);
            this.dateColumnHeader.Width = 78;
            // 
            // typeColumnHeader
            // 
            this.typeColumnHeader.Text = (string)GetResourceString(6576);
            this.typeColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.typeColumnHeader.Width = 79;
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = (string)GetResourceString(6588);
            this.nameColumnHeader.Width = 233;
            // 
            // trayMenu
            // 
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteMenuItem,
            this.menuSeparator,
            this.downloadMenuItem});
            this.trayMenu.Name = (string)GetResourceString(6596);
            this.trayMenu.Size = new System.Drawing.Size(202, 54);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject((string)GetResourceString(6634))));
            this.deleteMenuItem.Name = (string)GetResourceString(6686);
            this.deleteMenuItem.Size = new System.Drawing.Size(201, 22);
            this.deleteMenuItem.Text = (string)GetResourceString(6726);
            this.deleteMenuItem.Click += new System.EventHandler(this.ConfirmDeleteSelectedBackups);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = (string)GetResourceString(6782);
            this.menuSeparator.Size = new System.Drawing.Size(198, 6);
            // 
            // downloadMenuItem
            // 
            this.downloadMenuItem.Image = ((System.Drawing.Image)(resources.GetObject((string)GetResourceString(6824))));
            this.downloadMenuItem.Name = (string)GetResourceString(6910);
            this.downloadMenuItem.Size = new System.Drawing.Size(201, 22);
            this.downloadMenuItem.Text = (string)GetResourceString(6984);
            this.downloadMenuItem.Click += new System.EventHandler(this.StartDownload);
            // 
            // accountLabel
            // 
            this.accountLabel.BackColor = System.Drawing.Color.Transparent;
            this.accountLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.accountLabel.ForeColor = System.Drawing.Color.White;
            this.accountLabel.Location = new System.Drawing.Point(0, 0);
            this.accountLabel.Name = (string)GetResourceString(7028);
            this.accountLabel.Size = new System.Drawing.Size(615, 17);
            this.accountLabel.TabIndex = 0;
            this.accountLabel.Text = (string)GetResourceString(7044);
            this.accountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.accountLabel.Click += new System.EventHandler(this.ToggleListView);
            // 
            // actionButton
            // 
            this.actionButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(65)))), ((int)(((byte)(155)))));
            this.actionButton.ForeColor = System.Drawing.Color.White;
            this.actionButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetResourceString(7102))));
            this.actionButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.actionButton.Location = new System.Drawing.Point(3, 190);
            this.actionButton.Name = (string)GetResourceString(7136);
            this.actionButton.Size = new System.Drawing.Size(315, 59);
            this.actionButton.TabIndex = 0;
            this.actionButton.Text = (string)GetResourceString(7158);
            this.actionButton.UseVisualStyleBackColor = false;
            this.actionButton.Click += new System.EventHandler(this.UploadBackupToDrive);
            // 
            // backupButton
            // 
            this.backupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(89)))), ((int)(((byte)(55)))));
            this.backupButton.ForeColor = System.Drawing.Color.White;
            this.backupButton.Image = ((System.Drawing.Image)(resources.GetObject((string)GetResourceString(7200))));
            this.backupButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.backupButton.Location = new System.Drawing.Point(3, 126);
            this.backupButton.Name = (string)GetResourceString(7236);
            this.backupButton.Size = new System.Drawing.Size(315, 58);
            this.backupButton.TabIndex = 6;
            this.backupButton.Text = (string)GetResourceString(7260);
            this.backupButton.UseVisualStyleBackColor = false;
            this.backupButton.Click += new System.EventHandler(this.BackupDatabases);
            // 
            // scheduleTabPage
            // 
            this.scheduleTabPage.Controls.Add(this.infoLabel);
            this.scheduleTabPage.Controls.Add(this.LogTextBox);
            this.scheduleTabPage.Controls.Add(this.scheduleLabel);
            this.scheduleTabPage.Controls.Add(this.runNowButton);
            this.scheduleTabPage.Controls.Add(this.ModeComboBox);
            this.scheduleTabPage.Location = new System.Drawing.Point(4, 23);
            this.scheduleTabPage.Name = (string)GetResourceString(7280);
            this.scheduleTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.scheduleTabPage.Size = new System.Drawing.Size(949, 367);
            this.scheduleTabPage.TabIndex = 2;
            this.scheduleTabPage.Text = (string)GetResourceString(7300);
            this.scheduleTabPage.UseVisualStyleBackColor = true;
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(10, 89);
            this.infoLabel.Name = (string)GetResourceString(7328);
            this.infoLabel.Size = new System.Drawing.Size(190, 168);
            this.infoLabel.TabIndex = 15;
            this.infoLabel.Text = (string)GetResourceString(7344);
            // 
            // LogTextBox
            // 
            this.LogTextBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.LogTextBox.Font = new System.Drawing.Font((string)GetResourceString(7600), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.LogTextBox.Location = new System.Drawing.Point(284, 3);
            this.LogTextBox.Multiline = true;
            this.LogTextBox.Name = (string)GetResourceString(7626);
            this.LogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.LogTextBox.Size = new System.Drawing.Size(662, 361);
            this.LogTextBox.TabIndex = 14;
            // 
            // scheduleLabel
            // 
            this.scheduleLabel.AutoSize = true;
            this.scheduleLabel.Location = new System.Drawing.Point(7, 13);
            this.scheduleLabel.Name = (string)GetResourceString(7646);
            this.scheduleLabel.Size = new System.Drawing.Size(101, 14);
            this.scheduleLabel.TabIndex = 12;
            this.scheduleLabel.Text = (string)GetResourceString(6382);
            // 
            // runNowButton
            // 
            this.runNowButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.runNowButton.Location = new System.Drawing.Point(8, 59);
            this.runNowButton.Name = (string)GetResourceString(238);
            this.runNowButton.Size = new System.Drawing.Size(192, 23);
            this.runNowButton.TabIndex = 13;
            this.runNowButton.Text = (string)GetResourceString(7662);
            this.runNowButton.UseVisualStyleBackColor = true;
            this.runNowButton.Click += new System.EventHandler(this.RunDatabaseCommands);
            // 
            // ModeComboBox
            // 
            this.ModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModeComboBox.FormattingEnabled = true;
            this.ModeComboBox.Location = new System.Drawing.Point(7, 30);
            this.ModeComboBox.Name = (string)GetResourceString(7684);
            this.ModeComboBox.Size = new System.Drawing.Size(193, 22);
            this.ModeComboBox.TabIndex = 11;
            this.ModeComboBox.TextChanged += new System.EventHandler(this.ShowWarning);
            // 
            // restoreTabPage
            // 
            this.restoreTabPage.AutoScroll = true;
            this.restoreTabPage.Controls.Add(this.filterLabel);
            this.restoreTabPage.Controls.Add(this.NameTextBox);
            this.restoreTabPage.Controls.Add(this.extensionLabel);
            this.restoreTabPage.Controls.Add(this.IntervalTextBox);
            this.restoreTabPage.Controls.Add(this.dayLabel);
            this.restoreTabPage.Controls.Add(this.NetworkPasswordTextBox);
            this.restoreTabPage.Controls.Add(this.intervalLabel);
            this.restoreTabPage.Controls.Add(this.NetworkUserTextBox);
            this.restoreTabPage.Controls.Add(this.testButton);
            this.restoreTabPage.Controls.Add(this.folderLabel);
            this.restoreTabPage.Controls.Add(this.FolderPathBox);
            this.restoreTabPage.Controls.Add(this.dateLabel);
            this.restoreTabPage.Controls.Add(this.startDatePicker);
            this.restoreTabPage.Controls.Add(this.scheduleButton);
            this.restoreTabPage.Controls.Add(this.clearTempButton);
            this.restoreTabPage.Controls.Add(this.EncryptCheckBox);
            this.restoreTabPage.Controls.Add(this.CompressCheckBox);
            this.restoreTabPage.Controls.Add(this.deleteButton);
            this.restoreTabPage.Controls.Add(this.sizeLabel);
            this.restoreTabPage.Controls.Add(this.ZipPasswordTextBox);
            this.restoreTabPage.Controls.Add(this.TargetTextBox);
            this.restoreTabPage.Controls.Add(this.saveSettingsButton);
            this.restoreTabPage.Controls.Add(this.userLabel);
            this.restoreTabPage.Controls.Add(this.addFolderButton);
            this.restoreTabPage.Controls.Add(this.FileListBox);
            this.restoreTabPage.Controls.Add(this.browseButton);
            this.restoreTabPage.Controls.Add(this.pathLabel);
            this.restoreTabPage.Controls.Add(this.SourceTextBox);
            this.restoreTabPage.Controls.Add(this.maskedConnectionTextBox);
            this.restoreTabPage.Controls.Add(this.startButton);
            this.restoreTabPage.Location = new System.Drawing.Point(4, 23);
            this.restoreTabPage.Name = (string)GetResourceString(7716);
            this.restoreTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.restoreTabPage.Size = new System.Drawing.Size(949, 367);
            this.restoreTabPage.TabIndex = 1;
            this.restoreTabPage.Text = (string)GetResourceString(7736);
            this.restoreTabPage.UseVisualStyleBackColor = true;
            // 
            // filterLabel
            // 
            this.filterLabel.BackColor = System.Drawing.Color.Transparent;
            this.filterLabel.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.filterLabel.ForeColor = System.Drawing.Color.DimGray;
            this.filterLabel.Location = new System.Drawing.Point(452, 31);
            this.filterLabel.Name = (string)GetResourceString(7754);
            this.filterLabel.Size = new System.Drawing.Size(188, 18);
            this.filterLabel.TabIndex = 54;
            this.filterLabel.Text = (string)GetResourceString(7772);
            // 
            // NameTextBox
            // 
            this.NameTextBox.Location = new System.Drawing.Point(452, 53);
            this.NameTextBox.Name = (string)GetResourceString(7836);
            this.NameTextBox.Size = new System.Drawing.Size(188, 22);
            this.NameTextBox.TabIndex = 53;
            this.NameTextBox.Text = (string)GetResourceString(332);
            // 
            // extensionLabel
            // 
            this.extensionLabel.BackColor = System.Drawing.Color.Transparent;
            this.extensionLabel.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.extensionLabel.ForeColor = System.Drawing.Color.DimGray;
            this.extensionLabel.Location = new System.Drawing.Point(647, 250);
            this.extensionLabel.Name = (string)GetResourceString(7862);
            this.extensionLabel.Size = new System.Drawing.Size(219, 18);
            this.extensionLabel.TabIndex = 52;
            this.extensionLabel.Text = (string)GetResourceString(7878);
            // 
            // IntervalTextBox
            // 
            this.IntervalTextBox.Location = new System.Drawing.Point(647, 272);
            this.IntervalTextBox.Name = (string)GetResourceString(7920);
            this.IntervalTextBox.Size = new System.Drawing.Size(219, 22);
            this.IntervalTextBox.TabIndex = 51;
            // 
            // dayLabel
            // 
            this.dayLabel.BackColor = System.Drawing.Color.Transparent;
            this.dayLabel.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.dayLabel.ForeColor = System.Drawing.Color.DimGray;
            this.dayLabel.Location = new System.Drawing.Point(177, 132);
            this.dayLabel.Name = (string)GetResourceString(7956);
            this.dayLabel.Size = new System.Drawing.Size(161, 18);
            this.dayLabel.TabIndex = 29;
            this.dayLabel.Text = (string)GetResourceString(7974);
            // 
            // NetworkPasswordTextBox
            // 
            this.NetworkPasswordTextBox.Location = new System.Drawing.Point(177, 154);
            this.NetworkPasswordTextBox.Name = (string)GetResourceString(8002);
            this.NetworkPasswordTextBox.PasswordChar = '•';
            this.NetworkPasswordTextBox.Size = new System.Drawing.Size(160, 22);
            this.NetworkPasswordTextBox.TabIndex = 28;
            // 
            // intervalLabel
            // 
            this.intervalLabel.BackColor = System.Drawing.Color.Transparent;
            this.intervalLabel.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.intervalLabel.ForeColor = System.Drawing.Color.DimGray;
            this.intervalLabel.Location = new System.Drawing.Point(10, 132);
            this.intervalLabel.Name = (string)GetResourceString(8026);
            this.intervalLabel.Size = new System.Drawing.Size(161, 18);
            this.intervalLabel.TabIndex = 27;
            this.intervalLabel.Text = (string)GetResourceString(8044);
            // 
            // NetworkUserTextBox
            // 
            this.NetworkUserTextBox.Location = new System.Drawing.Point(10, 154);
            this.NetworkUserTextBox.Name = (string)GetResourceString(8072);
            this.NetworkUserTextBox.Size = new System.Drawing.Size(160, 22);
            this.NetworkUserTextBox.TabIndex = 26;
            // 
            // testButton
            // 
            this.testButton.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.testButton.ImageKey = (string)GetResourceString(6234);
            this.testButton.ImageList = this.iconImageList;
            this.testButton.Location = new System.Drawing.Point(404, 104);
            this.testButton.Name = (string)GetResourceString(8096);
            this.testButton.Size = new System.Drawing.Size(34, 26);
            this.testButton.TabIndex = 25;
            this.testButton.UseVisualStyleBackColor = true;
            this.testButton.Click += new System.EventHandler(this.SelectFolderPath);
            // 
            // folderLabel
            // 
            this.folderLabel.BackColor = System.Drawing.Color.Transparent;
            this.folderLabel.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.folderLabel.ForeColor = System.Drawing.Color.DimGray;
            this.folderLabel.Location = new System.Drawing.Point(10, 85);
            this.folderLabel.Name = (string)GetResourceString(8114);
            this.folderLabel.Size = new System.Drawing.Size(392, 18);
            this.folderLabel.TabIndex = 24;
            this.folderLabel.Text = (string)GetResourceString(8132);
            // 
            // FolderPathBox
            // 
            this.FolderPathBox.Location = new System.Drawing.Point(9, 107);
            this.FolderPathBox.Name = (string)GetResourceString(8246);
            this.FolderPathBox.Size = new System.Drawing.Size(392, 22);
            this.FolderPathBox.TabIndex = 23;
            // 
            // dateLabel
            // 
            this.dateLabel.BackColor = System.Drawing.Color.Transparent;
            this.dateLabel.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.dateLabel.ForeColor = System.Drawing.Color.DimGray;
            this.dateLabel.Location = new System.Drawing.Point(647, 158);
            this.dateLabel.Name = (string)GetResourceString(8272);
            this.dateLabel.Size = new System.Drawing.Size(219, 18);
            this.dateLabel.TabIndex = 22;
            this.dateLabel.Text = (string)GetResourceString(8288);
            // 
            // startDatePicker
            // 
            this.startDatePicker.CustomFormat = (string)GetResourceString(8338);
            this.startDatePicker.Font = new System.Drawing.Font((string)GetResourceString(82), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startDatePicker.Location = new System.Drawing.Point(647, 179);
            this.startDatePicker.Name = (string)GetResourceString(8352);
            this.startDatePicker.ShowUpDown = true;
            this.startDatePicker.Size = new System.Drawing.Size(219, 27);
            this.startDatePicker.TabIndex = 50;
            // 
            // scheduleButton
            // 
            this.scheduleButton.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.scheduleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.scheduleButton.ImageKey = (string)GetResourceString(184);
            this.scheduleButton.ImageList = this.iconImageList;
            this.scheduleButton.Location = new System.Drawing.Point(647, 212);
            this.scheduleButton.Name = (string)GetResourceString(206);
            this.scheduleButton.Size = new System.Drawing.Size(219, 35);
            this.scheduleButton.TabIndex = 20;
            this.scheduleButton.Text = (string)GetResourceString(8386);
            this.scheduleButton.UseVisualStyleBackColor = true;
            this.scheduleButton.Click += new System.EventHandler(this.ScheduleProgram);
            // 
            // clearTempButton
            // 
            this.clearTempButton.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.clearTempButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clearTempButton.ImageKey = (string)GetResourceString(6204);
            this.clearTempButton.ImageList = this.iconImageList;
            this.clearTempButton.Location = new System.Drawing.Point(647, 111);
            this.clearTempButton.Name = (string)GetResourceString(8426);
            this.clearTempButton.Size = new System.Drawing.Size(219, 39);
            this.clearTempButton.TabIndex = 19;
            this.clearTempButton.Text = (string)GetResourceString(8444);
            this.clearTempButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.clearTempButton.UseVisualStyleBackColor = true;
            this.clearTempButton.Click += new System.EventHandler(this.ClearTempFolder);
            // 
            // EncryptCheckBox
            // 
            this.EncryptCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.EncryptCheckBox.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.EncryptCheckBox.ForeColor = System.Drawing.Color.DimGray;
            this.EncryptCheckBox.Location = new System.Drawing.Point(647, 83);
            this.EncryptCheckBox.Name = (string)GetResourceString(8490);
            this.EncryptCheckBox.Size = new System.Drawing.Size(219, 18);
            this.EncryptCheckBox.TabIndex = 18;
            this.EncryptCheckBox.Text = (string)GetResourceString(8508);
            this.EncryptCheckBox.UseVisualStyleBackColor = false;
            // 
            // CompressCheckBox
            // 
            this.CompressCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.CompressCheckBox.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.CompressCheckBox.ForeColor = System.Drawing.Color.DimGray;
            this.CompressCheckBox.Location = new System.Drawing.Point(6, 313);
            this.CompressCheckBox.Name = (string)GetResourceString(8540);
            this.CompressCheckBox.Size = new System.Drawing.Size(393, 18);
            this.CompressCheckBox.TabIndex = 17;
            this.CompressCheckBox.Text = (string)GetResourceString(8566);
            this.CompressCheckBox.UseVisualStyleBackColor = false;
            // 
            // deleteButton
            // 
            this.deleteButton.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.deleteButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deleteButton.ImageKey = (string)GetResourceString(6052);
            this.deleteButton.ImageList = this.iconImageList;
            this.deleteButton.Location = new System.Drawing.Point(364, 332);
            this.deleteButton.Name = (string)GetResourceString(8630);
            this.deleteButton.Size = new System.Drawing.Size(34, 28);
            this.deleteButton.TabIndex = 16;
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.RemoveSelectedFolder);
            // 
            // sizeLabel
            // 
            this.sizeLabel.BackColor = System.Drawing.Color.Transparent;
            this.sizeLabel.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.sizeLabel.ForeColor = System.Drawing.Color.DimGray;
            this.sizeLabel.Location = new System.Drawing.Point(647, 32);
            this.sizeLabel.Name = (string)GetResourceString(98);
            this.sizeLabel.Size = new System.Drawing.Size(219, 18);
            this.sizeLabel.TabIndex = 15;
            this.sizeLabel.Text = (string)GetResourceString(8648);
            // 
            // ZipPasswordTextBox
            // 
            this.ZipPasswordTextBox.Location = new System.Drawing.Point(647, 54);
            this.ZipPasswordTextBox.Name = (string)GetResourceString(152);
            this.ZipPasswordTextBox.PasswordChar = '•';
            this.ZipPasswordTextBox.Size = new System.Drawing.Size(219, 22);
            this.ZipPasswordTextBox.TabIndex = 14;
            // 
            // TargetTextBox
            // 
            this.TargetTextBox.Enabled = false;
            this.TargetTextBox.Location = new System.Drawing.Point(0, 29);
            this.TargetTextBox.Name = (string)GetResourceString(8674);
            this.TargetTextBox.Size = new System.Drawing.Size(11, 22);
            this.TargetTextBox.TabIndex = 13;
            this.TargetTextBox.Visible = false;
            // 
            // saveSettingsButton
            // 
            this.saveSettingsButton.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.saveSettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveSettingsButton.ImageKey = (string)GetResourceString(6008);
            this.saveSettingsButton.ImageList = this.iconImageList;
            this.saveSettingsButton.Location = new System.Drawing.Point(647, 301);
            this.saveSettingsButton.Name = (string)GetResourceString(8694);
            this.saveSettingsButton.Size = new System.Drawing.Size(219, 41);
            this.saveSettingsButton.TabIndex = 12;
            this.saveSettingsButton.Text = (string)GetResourceString(8712);
            this.saveSettingsButton.UseVisualStyleBackColor = true;
            this.saveSettingsButton.Click += new System.EventHandler(this.SaveSettings);
            // 
            // userLabel
            // 
            this.userLabel.BackColor = System.Drawing.Color.Transparent;
            this.userLabel.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.userLabel.ForeColor = System.Drawing.Color.DimGray;
            this.userLabel.Location = new System.Drawing.Point(7, 186);
            this.userLabel.Name = (string)GetResourceString(8746);
            this.userLabel.Size = new System.Drawing.Size(392, 18);
            this.userLabel.TabIndex = 11;
            this.userLabel.Text = (string)GetResourceString(8762);
            // 
            // addFolderButton
            // 
            this.addFolderButton.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.addFolderButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addFolderButton.ImageKey = (string)GetResourceString(6234);
            this.addFolderButton.ImageList = this.iconImageList;
            this.addFolderButton.Location = new System.Drawing.Point(6, 332);
            this.addFolderButton.Name = (string)GetResourceString(8832);
            this.addFolderButton.Size = new System.Drawing.Size(352, 28);
            this.addFolderButton.TabIndex = 10;
            this.addFolderButton.Text = (string)GetResourceString(8850);
            this.addFolderButton.UseVisualStyleBackColor = true;
            this.addFolderButton.Click += new System.EventHandler(this.BrowseAndAddFolder);
            // 
            // FileListBox
            // 
            this.FileListBox.FormattingEnabled = true;
            this.FileListBox.ItemHeight = 14;
            this.FileListBox.Location = new System.Drawing.Point(6, 207);
            this.FileListBox.Name = (string)GetResourceString(8882);
            this.FileListBox.Size = new System.Drawing.Size(392, 102);
            this.FileListBox.TabIndex = 9;
            // 
            // browseButton
            // 
            this.browseButton.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.browseButton.ImageKey = (string)GetResourceString(6234);
            this.browseButton.ImageList = this.iconImageList;
            this.browseButton.Location = new System.Drawing.Point(404, 52);
            this.browseButton.Name = (string)GetResourceString(8902);
            this.browseButton.Size = new System.Drawing.Size(34, 26);
            this.browseButton.TabIndex = 8;
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.BrowseBackupFolder);
            // 
            // pathLabel
            // 
            this.pathLabel.BackColor = System.Drawing.Color.Transparent;
            this.pathLabel.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.pathLabel.ForeColor = System.Drawing.Color.DimGray;
            this.pathLabel.Location = new System.Drawing.Point(10, 33);
            this.pathLabel.Name = (string)GetResourceString(8920);
            this.pathLabel.Size = new System.Drawing.Size(392, 18);
            this.pathLabel.TabIndex = 7;
            this.pathLabel.Text = (string)GetResourceString(8936);
            // 
            // SourceTextBox
            // 
            this.SourceTextBox.Enabled = false;
            this.SourceTextBox.Location = new System.Drawing.Point(9, 55);
            this.SourceTextBox.Name = (string)GetResourceString(8982);
            this.SourceTextBox.Size = new System.Drawing.Size(392, 22);
            this.SourceTextBox.TabIndex = 6;
            // 
            // driveTabPage
            // 
            this.driveTabPage.Controls.Add(this.driveSplitContainer);
            this.driveTabPage.Location = new System.Drawing.Point(4, 23);
            this.driveTabPage.Name = (string)GetResourceString(9002);
            this.driveTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.driveTabPage.Size = new System.Drawing.Size(949, 367);
            this.driveTabPage.TabIndex = 3;
            this.driveTabPage.Text = (string)GetResourceString(9022);
            this.driveTabPage.UseVisualStyleBackColor = true;
            // 
            // driveSplitContainer
            // 
            this.driveSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.driveSplitContainer.Location = new System.Drawing.Point(3, 3);
            this.driveSplitContainer.Name = (string)GetResourceString(9038);
            // 
            // driveSplitContainer.Panel1
            // 
            this.driveSplitContainer.Panel1.Controls.Add(this.HelpBrowser);
            // 
            // driveSplitContainer.Panel2
            // 
            this.driveSplitContainer.Panel2.Controls.Add(this.PreviewPanel);
            this.driveSplitContainer.Panel2.Controls.Add(this.iconLayoutPanel);
            this.driveSplitContainer.Size = new System.Drawing.Size(943, 361);
            this.driveSplitContainer.SplitterDistance = 335;
            this.driveSplitContainer.SplitterWidth = 5;
            this.driveSplitContainer.TabIndex = 0;
            // 
            // HelpBrowser
            // 
            this.HelpBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HelpBrowser.Location = new System.Drawing.Point(0, 0);
            this.HelpBrowser.MinimumSize = new System.Drawing.Size(23, 22);
            this.HelpBrowser.Name = (string)GetResourceString(9072);
            this.HelpBrowser.Size = new System.Drawing.Size(335, 361);
            this.HelpBrowser.TabIndex = 0;
            this.HelpBrowser.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // PreviewPanel
            // 
            this.PreviewPanel.BackColor = System.Drawing.Color.Transparent;
            this.PreviewPanel.Controls.Add(this.openButton);
            this.PreviewPanel.Controls.Add(this.LogoBox);
            this.PreviewPanel.Location = new System.Drawing.Point(159, 87);
            this.PreviewPanel.Name = (string)GetResourceString(9098);
            this.PreviewPanel.Size = new System.Drawing.Size(233, 80);
            this.PreviewPanel.TabIndex = 7;
            this.PreviewPanel.Visible = false;
            // 
            // openButton
            // 
            this.openButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.openButton.BackColor = System.Drawing.Color.SteelBlue;
            this.openButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.openButton.ForeColor = System.Drawing.Color.White;
            this.openButton.Location = new System.Drawing.Point(173, 3);
            this.openButton.Name = (string)GetResourceString(9114);
            this.openButton.Size = new System.Drawing.Size(57, 25);
            this.openButton.TabIndex = 0;
            this.openButton.Text = (string)GetResourceString(9132);
            this.openButton.UseVisualStyleBackColor = false;
            this.openButton.Click += new System.EventHandler(this.ClosePreview);
            // 
            // LogoBox
            // 
            this.LogoBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LogoBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogoBox.Location = new System.Drawing.Point(0, 0);
            this.LogoBox.Name = (string)GetResourceString(9146);
            this.LogoBox.Size = new System.Drawing.Size(233, 80);
            this.LogoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LogoBox.TabIndex = 1;
            this.LogoBox.TabStop = false;
            // 
            // iconLayoutPanel
            // 
            this.iconLayoutPanel.AutoScroll = true;
            this.iconLayoutPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.iconLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.iconLayoutPanel.ColumnCount = 2;
            this.iconLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.iconLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            this.iconLayoutPanel.Controls.Add(this.bannerPictureBox, 1, 2);
            this.iconLayoutPanel.Controls.Add(this.closeIcon, 0, 2);
            this.iconLayoutPanel.Controls.Add(this.fileIcon, 1, 0);
            this.iconLayoutPanel.Controls.Add(this.databaseIcon, 0, 0);
            this.iconLayoutPanel.Controls.Add(this.folderIcon, 0, 1);
            this.iconLayoutPanel.Controls.Add(this.storageIcon, 1, 1);
            this.iconLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconLayoutPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.iconLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.iconLayoutPanel.Name = (string)GetResourceString(9172);
            this.iconLayoutPanel.RowCount = 3;
            this.iconLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.iconLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.iconLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.iconLayoutPanel.Size = new System.Drawing.Size(603, 361);
            this.iconLayoutPanel.TabIndex = 0;
            // 
            // bannerPictureBox
            // 
            this.bannerPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bannerPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bannerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject((string)GetResourceString(9210))));
            this.bannerPictureBox.Location = new System.Drawing.Point(304, 244);
            this.bannerPictureBox.Name = (string)GetResourceString(9248);
            this.bannerPictureBox.Size = new System.Drawing.Size(295, 113);
            this.bannerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bannerPictureBox.TabIndex = 7;
            this.bannerPictureBox.TabStop = false;
            this.bannerPictureBox.Click += new System.EventHandler(this.UpdateLogoPanel);
            // 
            // closeIcon
            // 
            this.closeIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.closeIcon.Image = ((System.Drawing.Image)(resources.GetObject((string)GetResourceString(9274))));
            this.closeIcon.Location = new System.Drawing.Point(4, 244);
            this.closeIcon.Name = (string)GetResourceString(9312);
            this.closeIcon.Size = new System.Drawing.Size(293, 113);
            this.closeIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.closeIcon.TabIndex = 6;
            this.closeIcon.TabStop = false;
            this.closeIcon.Click += new System.EventHandler(this.UpdateLogoPanel);
            // 
            // fileIcon
            // 
            this.fileIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fileIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileIcon.Image = ((System.Drawing.Image)(resources.GetObject((string)GetResourceString(9338))));
            this.fileIcon.Location = new System.Drawing.Point(304, 4);
            this.fileIcon.Name = (string)GetResourceString(9376);
            this.fileIcon.Size = new System.Drawing.Size(295, 113);
            this.fileIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.fileIcon.TabIndex = 1;
            this.fileIcon.TabStop = false;
            this.fileIcon.Click += new System.EventHandler(this.UpdateLogoPanel);
            // 
            // databaseIcon
            // 
            this.databaseIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.databaseIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.databaseIcon.Image = ((System.Drawing.Image)(resources.GetObject((string)GetResourceString(9402))));
            this.databaseIcon.Location = new System.Drawing.Point(4, 4);
            this.databaseIcon.Name = (string)GetResourceString(9440);
            this.databaseIcon.Size = new System.Drawing.Size(293, 113);
            this.databaseIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.databaseIcon.TabIndex = 0;
            this.databaseIcon.TabStop = false;
            this.databaseIcon.Click += new System.EventHandler(this.UpdateLogoPanel);
            // 
            // folderIcon
            // 
            this.folderIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.folderIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderIcon.Image = ((System.Drawing.Image)(resources.GetObject((string)GetResourceString(9466))));
            this.folderIcon.Location = new System.Drawing.Point(4, 124);
            this.folderIcon.Name = (string)GetResourceString(9504);
            this.folderIcon.Size = new System.Drawing.Size(293, 113);
            this.folderIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.folderIcon.TabIndex = 4;
            this.folderIcon.TabStop = false;
            this.folderIcon.Click += new System.EventHandler(this.UpdateLogoPanel);
            // 
            // storageIcon
            // 
            this.storageIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.storageIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.storageIcon.Image = ((System.Drawing.Image)(resources.GetObject((string)GetResourceString(9530))));
            this.storageIcon.Location = new System.Drawing.Point(304, 124);
            this.storageIcon.Name = (string)GetResourceString(9568);
            this.storageIcon.Size = new System.Drawing.Size(295, 113);
            this.storageIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.storageIcon.TabIndex = 5;
            this.storageIcon.TabStop = false;
            this.storageIcon.Click += new System.EventHandler(this.UpdateLogoPanel);
            // 
            // StatusLabel
            // 
            this.StatusLabel.BackColor = System.Drawing.Color.Black;
            this.StatusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusLabel.ForeColor = System.Drawing.Color.White;
            this.StatusLabel.Location = new System.Drawing.Point(12, 466);
            this.StatusLabel.Name = (string)GetResourceString(9594);
            this.StatusLabel.Size = new System.Drawing.Size(957, 34);
            this.StatusLabel.TabIndex = 10;
            this.StatusLabel.Text = (string)GetResourceString(9612);
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusTextLabel,
            this.progressLabel});
            this.statusStrip.Location = new System.Drawing.Point(12, 500);
            this.statusStrip.Name = (string)GetResourceString(9618);
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip.Size = new System.Drawing.Size(957, 22);
            this.statusStrip.TabIndex = 9;
            this.statusStrip.Text = (string)GetResourceString(9618);
            // 
            // statusTextLabel
            // 
            this.statusTextLabel.Font = new System.Drawing.Font((string)GetResourceString(9646), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.statusTextLabel.Name = (string)GetResourceString(9666);
            this.statusTextLabel.Size = new System.Drawing.Size(470, 17);
            this.statusTextLabel.Text = (string)GetResourceString(9712);
            // 
            // progressLabel
            // 
            this.progressLabel.AutoToolTip = true;
            this.progressLabel.IsLink = true;
            this.progressLabel.Name = (string)GetResourceString(9894);
            this.progressLabel.Size = new System.Drawing.Size(158, 17);
            this.progressLabel.Text = (string)GetResourceString(5278);
            this.progressLabel.Click += new System.EventHandler(this.OpenSupportPage);
            // 
            // SettingsPanel
            // 
            this.SettingsPanel.Controls.Add(this.checkPictureBox);
            this.SettingsPanel.Controls.Add(this.detailsLayoutPanel);
            this.SettingsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SettingsPanel.Location = new System.Drawing.Point(12, 11);
            this.SettingsPanel.Name = (string)GetResourceString(9940);
            this.SettingsPanel.Padding = new System.Windows.Forms.Padding(1);
            this.SettingsPanel.Size = new System.Drawing.Size(957, 61);
            this.SettingsPanel.TabIndex = 13;
            // 
            // checkPictureBox
            // 
            this.checkPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkPictureBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.checkPictureBox.Image = ((System.Drawing.Image)(resources.GetObject((string)GetResourceString(9956))));
            this.checkPictureBox.Location = new System.Drawing.Point(763, 1);
            this.checkPictureBox.Name = (string)GetResourceString(9994);
            this.checkPictureBox.Size = new System.Drawing.Size(193, 59);
            this.checkPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.checkPictureBox.TabIndex = 10;
            this.checkPictureBox.TabStop = false;
            // 
            // detailsLayoutPanel
            // 
            this.detailsLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.detailsLayoutPanel.ColumnCount = 5;
            this.detailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.77465F));
            this.detailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.22535F));
            this.detailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.detailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.detailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.detailsLayoutPanel.Controls.Add(this.limitLabel, 0, 1);
            this.detailsLayoutPanel.Controls.Add(this.emailLabel, 0, 1);
            this.detailsLayoutPanel.Controls.Add(this.usedQuotaLabel, 1, 1);
            this.detailsLayoutPanel.Controls.Add(this.userNameLabel, 1, 0);
            this.detailsLayoutPanel.Controls.Add(this.quotaGraphic, 0, 0);
            this.detailsLayoutPanel.Controls.Add(this.freeQuotaLabel, 2, 1);
            this.detailsLayoutPanel.Controls.Add(this.nameLabel, 2, 0);
            this.detailsLayoutPanel.Controls.Add(this.lastBackupLabel, 3, 0);
            this.detailsLayoutPanel.Controls.Add(this.nextBackupLabel, 4, 0);
            this.detailsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.detailsLayoutPanel.Location = new System.Drawing.Point(1, 1);
            this.detailsLayoutPanel.Name = (string)GetResourceString(10020);
            this.detailsLayoutPanel.RowCount = 2;
            this.detailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.01961F));
            this.detailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.98039F));
            this.detailsLayoutPanel.Size = new System.Drawing.Size(632, 59);
            this.detailsLayoutPanel.TabIndex = 4;
            // 
            // limitLabel
            // 
            this.limitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.limitLabel.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.limitLabel.Location = new System.Drawing.Point(258, 29);
            this.limitLabel.Name = (string)GetResourceString(10058);
            this.limitLabel.Size = new System.Drawing.Size(116, 28);
            this.limitLabel.TabIndex = 6;
            this.limitLabel.Text = (string)GetResourceString(10078);
            this.limitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // emailLabel
            // 
            this.emailLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailLabel.Location = new System.Drawing.Point(58, 29);
            this.emailLabel.Name = (string)GetResourceString(10084);
            this.emailLabel.Size = new System.Drawing.Size(192, 28);
            this.emailLabel.TabIndex = 5;
            this.emailLabel.Text = (string)GetResourceString(9612);
            this.emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // usedQuotaLabel
            // 
            this.usedQuotaLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usedQuotaLabel.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.usedQuotaLabel.Location = new System.Drawing.Point(382, 29);
            this.usedQuotaLabel.Name = (string)GetResourceString(10102);
            this.usedQuotaLabel.Size = new System.Drawing.Size(97, 28);
            this.usedQuotaLabel.TabIndex = 2;
            this.usedQuotaLabel.Text = (string)GetResourceString(10078);
            this.usedQuotaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // userNameLabel
            // 
            this.userNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userNameLabel.Location = new System.Drawing.Point(58, 2);
            this.userNameLabel.Name = (string)GetResourceString(10120);
            this.userNameLabel.Size = new System.Drawing.Size(192, 25);
            this.userNameLabel.TabIndex = 1;
            this.userNameLabel.Text = (string)GetResourceString(9612);
            this.userNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // quotaGraphic
            // 
            this.quotaGraphic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quotaGraphic.Location = new System.Drawing.Point(5, 5);
            this.quotaGraphic.Name = (string)GetResourceString(10138);
            this.detailsLayoutPanel.SetRowSpan(this.quotaGraphic, 2);
            this.quotaGraphic.Size = new System.Drawing.Size(45, 49);
            this.quotaGraphic.TabIndex = 0;
            this.quotaGraphic.TabStop = false;
            // 
            // freeQuotaLabel
            // 
            this.freeQuotaLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.freeQuotaLabel.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.freeQuotaLabel.Location = new System.Drawing.Point(487, 29);
            this.freeQuotaLabel.Name = (string)GetResourceString(10164);
            this.freeQuotaLabel.Size = new System.Drawing.Size(140, 28);
            this.freeQuotaLabel.TabIndex = 3;
            this.freeQuotaLabel.Text = (string)GetResourceString(10078);
            this.freeQuotaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nameLabel
            // 
            this.nameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameLabel.Location = new System.Drawing.Point(258, 2);
            this.nameLabel.Name = (string)GetResourceString(10188);
            this.nameLabel.Size = new System.Drawing.Size(116, 25);
            this.nameLabel.TabIndex = 4;
            this.nameLabel.Text = (string)GetResourceString(10206);
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lastBackupLabel
            // 
            this.lastBackupLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastBackupLabel.Location = new System.Drawing.Point(382, 2);
            this.lastBackupLabel.Name = (string)GetResourceString(10240);
            this.lastBackupLabel.Size = new System.Drawing.Size(97, 25);
            this.lastBackupLabel.TabIndex = 7;
            this.lastBackupLabel.Text = (string)GetResourceString(10258);
            this.lastBackupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nextBackupLabel
            // 
            this.nextBackupLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nextBackupLabel.Location = new System.Drawing.Point(487, 2);
            this.nextBackupLabel.Name = (string)GetResourceString(10294);
            this.nextBackupLabel.Size = new System.Drawing.Size(140, 25);
            this.nextBackupLabel.TabIndex = 8;
            this.nextBackupLabel.Text = (string)GetResourceString(10312);
            this.nextBackupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // databaseComboBox
            // 
            checkBoxProperties1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.databaseComboBox.CheckBoxProperties = checkBoxProperties1;
            this.databaseComboBox.DisplayMemberSingleItem = "";
            this.databaseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.databaseComboBox.FormattingEnabled = true;
            this.databaseComboBox.Location = new System.Drawing.Point(3, 23);
            this.databaseComboBox.Name = (string)GetResourceString(10348);
            this.databaseComboBox.Size = new System.Drawing.Size(315, 22);
            this.databaseComboBox.TabIndex = 15;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 533);
            this.Controls.Add(this.MainTabs);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.SettingsPanel);
            this.Font = new System.Drawing.Font((string)GetResourceString(82), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject((string)GetResourceString(10370))));
            this.Name = (string)GetResourceString(10394);
            this.Padding = new System.Windows.Forms.Padding(12, 11, 12, 11);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = (string)GetResourceString(10408);
            this.Activated += new System.EventHandler(this.RunAutomaticBackup);
            this.Load += new System.EventHandler(this.LoadConfiguration);
            this.MainTabs.ResumeLayout(false);
            this.backupTabPage.ResumeLayout(false);
            this.OptionsPanel.ResumeLayout(false);
            this.databasePanel.ResumeLayout(false);
            this.databasePanel.PerformLayout();
            this.accountPanel.ResumeLayout(false);
            this.trayMenu.ResumeLayout(false);
            this.scheduleTabPage.ResumeLayout(false);
            this.scheduleTabPage.PerformLayout();
            this.restoreTabPage.ResumeLayout(false);
            this.restoreTabPage.PerformLayout();
            this.driveTabPage.ResumeLayout(false);
            this.driveSplitContainer.Panel1.ResumeLayout(false);
            this.driveSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.driveSplitContainer)).EndInit();
            this.driveSplitContainer.ResumeLayout(false);
            this.PreviewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogoBox)).EndInit();
            this.iconLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.databaseIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storageIcon)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.SettingsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkPictureBox)).EndInit();
            this.detailsLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.quotaGraphic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
