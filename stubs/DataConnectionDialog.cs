// Stand-in for the DataConnectionDialog package (namespace Microsoft.Data.ConnectionUI), which
// no registry serves. A plain dialog in which the user enters a SQL Server connection, either as
// server, database, user and password, or as a whole connection string; ConnectionString gives
// it back once the dialog is closed with OK.
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Data.ConnectionUI
{
    public class DataConnectionDialog : Form
    {
        private readonly TextBox serverTextBox = new TextBox { Name = "serverTextBox" };
        private readonly TextBox databaseTextBox = new TextBox { Name = "databaseTextBox" };
        private readonly TextBox userTextBox = new TextBox { Name = "userTextBox" };
        private readonly TextBox passwordTextBox = new TextBox { Name = "passwordTextBox", UseSystemPasswordChar = true };
        private readonly TextBox connectionStringTextBox = new TextBox { Name = "connectionStringTextBox" };

        /// <summary>
        /// Unlike the package's dialog, which lets the user choose among data sources and offers a
        /// Test Connection button, this stub takes only SQL Server fields and never tries the
        /// connection before OK closes it.
        /// </summary>
        public DataConnectionDialog()
        {
            Text = "Connection";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 200);
            int top = 10;
            AddRow("Server:", serverTextBox, ref top);
            AddRow("Database:", databaseTextBox, ref top);
            AddRow("User (empty: Windows sign-in):", userTextBox, ref top);
            AddRow("Password:", passwordTextBox, ref top);
            AddRow("Or a whole connection string:", connectionStringTextBox, ref top);
            Button okButton = new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(250, top + 5) };
            Button cancelButton = new Button { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(335, top + 5) };
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        private void AddRow(string label, TextBox box, ref int top)
        {
            Controls.Add(new Label { Text = label, Location = new Point(10, top + 3), Size = new Size(190, 20) });
            box.Location = new Point(205, top);
            box.Size = new Size(205, 22);
            Controls.Add(box);
            top += 28;
        }

        /// <summary>The whole connection string when one is entered, else one built from the fields.</summary>
        public string ConnectionString
        {
            get
            {
                if (connectionStringTextBox.Text.Trim() != "")
                    return new SqlConnectionStringBuilder(connectionStringTextBox.Text.Trim()).ConnectionString;
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
                {
                    DataSource = serverTextBox.Text.Trim(),
                    InitialCatalog = databaseTextBox.Text.Trim()
                };
                if (userTextBox.Text.Trim() == "")
                {
                    builder.IntegratedSecurity = true;
                }
                else
                {
                    builder.UserID = userTextBox.Text.Trim();
                    builder.Password = passwordTextBox.Text;
                }
                return builder.ConnectionString;
            }
        }
    }
}
