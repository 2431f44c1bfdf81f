/*
 * Shows a borderless password prompt that closes with OK only when the typed text equals zippass,
 * which the caller must set beforehand. A mismatch warns, clears the box and keeps the prompt
 * open. All texts and font names are fetched by index from ResourceHost.Strings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SysBackUpp
{
    public class frmpass : Form
    {
        public string zippass;

        IContainer components;
        Label lblPassword;
        TextBox txtPassword;
        Button btnOk;
        Button btnCancel;
        Panel pnlMain;

        public frmpass()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Exact, case-sensitive string equality, so an empty zippass accepts an empty box.
            if(zippass == txtPassword.Text)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(GetResourceString(0), GetResourceString(54), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing and refocusing lets the user retype at once without reopening the
                // dialog.
                txtPassword.Text = String.Empty;
                txtPassword.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblPassword = new Label();
            txtPassword = new TextBox();
            btnOk = new Button();
            btnCancel = new Button();
            pnlMain = new Panel();
            pnlMain.SuspendLayout();
            SuspendLayout();

            lblPassword.BackColor = Color.DimGray;
            lblPassword.Font = new Font(GetResourceString(82), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
            lblPassword.ForeColor = Color.LightGray;
            lblPassword.Location = new Point(3, 0);
            lblPassword.Name = GetResourceString(98);
            lblPassword.Size = new Size(219, 18);
            lblPassword.TabIndex = 17;
            lblPassword.Text = GetResourceString(114);

            txtPassword.BackColor = Color.FromArgb(192, 255, 192);
            txtPassword.Font = new Font(GetResourceString(82), 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
            txtPassword.Location = new Point(3, 22);
            txtPassword.Name = GetResourceString(152);
            txtPassword.PasswordChar = '•';
            txtPassword.Size = new Size(219, 27);
            txtPassword.TabIndex = 16;

            btnOk.BackColor = Color.CadetBlue;
            btnOk.Font = new Font(GetResourceString(82), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
            btnOk.ForeColor = Color.White;
            btnOk.ImageAlign = ContentAlignment.MiddleLeft;
            btnOk.ImageKey = GetResourceString(184);
            btnOk.Location = new Point(143, 55);
            btnOk.Name = GetResourceString(206);
            btnOk.Size = new Size(79, 35);
            btnOk.TabIndex = 21;
            btnOk.Text = GetResourceString(224);
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.BackColor = Color.Firebrick;
            btnCancel.Font = new Font(GetResourceString(82), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
            btnCancel.ForeColor = Color.White;
            btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancel.ImageKey = GetResourceString(184);
            btnCancel.Location = new Point(3, 55);
            btnCancel.Name = GetResourceString(238);
            btnCancel.Size = new Size(79, 35);
            btnCancel.TabIndex = 22;
            btnCancel.Text = GetResourceString(256);
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            pnlMain.BackColor = Color.FromArgb(224, 224, 224);
            pnlMain.Controls.Add(lblPassword);
            pnlMain.Controls.Add(btnCancel);
            pnlMain.Controls.Add(txtPassword);
            pnlMain.Controls.Add(btnOk);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(10, 10);
            pnlMain.Name = GetResourceString(272);
            pnlMain.Size = new Size(224, 96);
            pnlMain.TabIndex = 23;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.RosyBrown;
            ClientSize = new Size(244, 116);
            Controls.Add(pnlMain);
            DoubleBuffered = true;
            Font = new Font(GetResourceString(82), 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)162);
            FormBorderStyle = FormBorderStyle.None;
            Name = GetResourceString(288);
            Padding = new Padding(10);
            StartPosition = FormStartPosition.CenterParent;
            Text = GetResourceString(288);
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            ResumeLayout(false);
        }

        private static string GetResourceString(int index)
        {
            return ResourceHost.Strings.GetString(index);
        }

    }
}
