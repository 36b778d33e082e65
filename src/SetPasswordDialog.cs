/*
 * Asks for a new password twice and keeps the dialog open until both entries pass the checks in
 * OnFormClosing. OnFormClosed then copies the first entry into noveHeslo, which callers read after
 * ShowDialog returns OK.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CrmSystems
{
    public partial class SetPasswordDialog : Form
    {
        /// <summary>
        /// Set on every close, whether cancelled or not, so callers read it only after an OK
        /// result.
        /// </summary>
        public string noveHeslo = "";

        public SetPasswordDialog()
        {
            InitializeComponent();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Runs only when the close is not a cancel and no earlier handler has vetoed it. The
            // checks go in order: empty entry, empty confirmation, length under 5, then mismatch.
            // The first failure shows a message, focuses a box and sets e.Cancel so the dialog
            // stays open.
            if ((DialogResult != DialogResult.Cancel) && (!e.Cancel))
            {
                e.Cancel = false;
                if (string.IsNullOrEmpty(noveHesloTextBox.Text))
                {
                    MessageBox.Show("Nebylo zadáno nové heslo.", "Změna hesla", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    noveHesloTextBox.Focus();
                    e.Cancel = true;
                }
                else if (string.IsNullOrEmpty(overeniHesloTextBox.Text))
                {
                    MessageBox.Show("Nebylo zadáno ověření nového hesla.", "Změna hesla", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    overeniHesloTextBox.Focus();
                    e.Cancel = true;
                }
                else if (noveHesloTextBox.Text.Length < 5)
                {
                    MessageBox.Show("Heslo musí být minimálně 5 znaků dlouhé!", "Změna hesla", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    noveHesloTextBox.Focus();
                    e.Cancel = true;
                }
                else if (noveHesloTextBox.Text != overeniHesloTextBox.Text)
                {
                    MessageBox.Show("Nové heslo a ověření nejsou shodné!", "Změna hesla", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    noveHesloTextBox.Focus();
                    e.Cancel = true;
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            noveHeslo = noveHesloTextBox.Text;
        }
    }
}
