/*
 * Login dialog shown before the main window. Sign In checks both fields, asks Web.Instance.Login
 * and, when an account comes back, stores it in AccountManager.CurrentAccount and sets
 * DialogResult to OK; Offline does the same with a local account that has no key.
 */
using System;
using System.Windows.Forms;

namespace Launcher.GUI
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();

            Localization language = Program.Language;
            this.Text = language.GetString("LoginTitle");
            this.lblUsername.Text = language.GetString("Username");
            this.lblPassword.Text = language.GetString("Password");
            this.btnSignIn.Text = language.GetString("SignIn");
            this.btnOffline.Text = language.GetString("Offline");
        }

        private void btnSignIn_Click(object sender, EventArgs e)
        {
            // The username needs a non-blank character, while the password only needs to be
            // non-empty.
            if (String.IsNullOrWhiteSpace(txtUsername.Text) || String.IsNullOrEmpty(txtPassword.Text))
            {
                MessageBox.Show(Program.Language.GetString("EmptyField"));
                return;
            }

            Account account = Web.Instance.Login(txtUsername.Text, txtPassword.Text);

            // Null covers both a refused login and an unreachable server, so one message serves
            // both.
            if (account == null)
            {
                MessageBox.Show(Program.Language.GetString("LoginFailed"));
                return;
            }

            SignIn(account);
        }

        private void btnOffline_Click(object sender, EventArgs e)
        {
            SignIn(new Account(txtUsername.Text, null, true));
        }

        private void SignIn(Account account)
        {
            AccountManager.CurrentAccount = account;
            this.DialogResult = DialogResult.OK;
        }
    }
}
