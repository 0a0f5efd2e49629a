/*
 * A login dialog. The constructor sets every caption from LanguageHelp. The OK handler checks both
 * fields, uses ReadAccount to read the entered name's account from Setting/Account.ini under the
 * program folder, and compares the password. Every failed check shows a message and keeps the form
 * open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Global.GUIHelp;
using Renbevia.Option;

namespace Renbevia
{
    /// <summary>
    /// Asks for a user name and password. OK closes the form (DialogResult.OK) only when the pair
    /// matches an account of Setting/Account.ini, and sets OptionHelper.Instance.Privilege to that
    /// account's privilege; Cancel closes it with DialogResult.Cancel.
    /// </summary>
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();

            this.Text = LanguageHelp.GetString("login");
            this.labelUserName.Text = LanguageHelp.GetString("userName");
            this.labelPassword.Text = LanguageHelp.GetString("password");
            this.buttonOk.Text = LanguageHelp.GetString("login");
            this.buttonCancel.Text = LanguageHelp.GetString("cancel");
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The name is trimmed, but the password is used as typed, so spaces in a password
            // count.
            string userName = this.textBoxUserName.Text.Trim();
            if (userName.Length == 0)
            {
                MessageBox.Show(this, LanguageHelp.GetString("pls_input_userName"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.textBoxUserName.Focus();
                return;
            }
            if (this.textBoxPassword.Text.Length == 0)
            {
                MessageBox.Show(this, LanguageHelp.GetString("pls_input_password"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.textBoxPassword.Focus();
                return;
            }

            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting", "Account.ini");
            // A missing account file ends the attempt without touching the password box.
            if (!File.Exists(file))
            {
                MessageBox.Show(this, string.Format(LanguageHelp.GetString("unexist_file"), file), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string password;
            string privilege;
            int value;
            // All three must hold: the section and both keys exist, the password matches exactly
            // (case included), and the privilege parses as an integer. For example, Privilege=abc
            // fails the same way a wrong password does.
            if (ReadAccount(file, userName, out password, out privilege)
                && password == this.textBoxPassword.Text
                && int.TryParse(privilege, out value))
            {
                // Setting DialogResult on a modal form closes it, so the caller of ShowDialog sees
                // OK.
                OptionHelper.Instance.Privilege = (Privilege)value;
                this.DialogResult = DialogResult.OK;
                return;
            }

            MessageBox.Show(this, LanguageHelp.GetString("login_failed"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // On any failure only the password is cleared, leaving the name in place for another
            // try.
            this.textBoxPassword.Clear();
            this.textBoxPassword.Focus();
        }

        /// <summary>
        /// Reads the Password and Privilege keys of section [userName] (the name is matched
        /// without regard to case). Lines starting with ';' or '#' are comments. Returns false
        /// when the section or one of the keys is missing.
        /// </summary>
        private static bool ReadAccount(string file, string userName, out string password, out string privilege)
        {
            password = null;
            privilege = null;
            bool inSection = false;
            // The whole file is read at once; a user name with no section leaves both outputs
            // null.
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                {
                    continue;
                }
                // Each header resets inSection, so only keys up to the next header count, and a
                // repeated matching section is read again.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), userName, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                // Lines without '=' are skipped, and so is any key outside the matching section.
                int pos = line.IndexOf('=');
                if (!inSection || pos < 0)
                {
                    continue;
                }
                string key = line.Substring(0, pos).Trim();
                string value = line.Substring(pos + 1).Trim();
                // Keys match without regard to case, and a repeated key keeps its last value. For
                // example, [Admin] followed by password = a1 and Privilege = 3 gives "a1" and "3"
                // for user name admin.
                if (key.Equals("Password", StringComparison.OrdinalIgnoreCase))
                {
                    password = value;
                }
                else if (key.Equals("Privilege", StringComparison.OrdinalIgnoreCase))
                {
                    privilege = value;
                }
            }
            return password != null && privilege != null;
        }
    }
}
