/*
 * Manages the employee list. It loads all employees when built, redraws the list from arrays
 * returned by ZamestnanecControl, and offers filtering, adding, editing, password change, mailing
 * and XML export. Each row keeps the employee ID in a zero-width first column, and the edit and
 * password handlers parse that ID from the selected row. The filtrovani flag records whether the
 * current view came from the filter, so the export runs the matching query.
 */
using System;
using System.Windows.Forms;
using System.Data;


namespace CrmSystems
{
    public partial class ZamestnanciWindow : Form
    {
        /// <summary>
        /// Set true by a successful filter and false by Všichni, and read only by the XML export.
        /// </summary>
        private bool filtrovani = false;

        public ZamestnanciWindow()
        {
            InitializeComponent();
            zamestnanciPrekresli(ZamestnanecControl.NajdiVsechnyZamestnance());
        }

        /// <summary>
        /// Rebuilds every row from the given array, with seven subitems per employee in column
        /// order: ID, login, first name, surname, email, phone and role.
        /// </summary>
        private void zamestnanciPrekresli(Zamestnanec[] zamestnanci)
        {
            zamestnanciListView.Items.Clear();
            // Re-enabled first, because an earlier empty result leaves the list disabled.
            zamestnanciListView.Enabled = true;
            for (int i = 0; i < zamestnanci.Length; i++)
            {
                ListViewItem lvi = new ListViewItem(new string[7]);

                lvi.SubItems[0].Text = zamestnanci[i].ZamestnanecID.ToString();
                lvi.SubItems[1].Text = zamestnanci[i].Login;
                lvi.SubItems[2].Text = zamestnanci[i].Jmeno;
                lvi.SubItems[3].Text = zamestnanci[i].Prijmeni;
                lvi.SubItems[4].Text = zamestnanci[i].Email;
                lvi.SubItems[5].Text = zamestnanci[i].Telefon.ToString();
                // Maps RoleID to a label: 1, 2 and 3 give Administrator, Manager and Obchodník,
                // and any other value, for example 0, shows Neznámá.
                switch (zamestnanci[i].RoleID)
                {
                    case 1:
                        lvi.SubItems[6].Text = "Administrator";
                        break;
                    case 2:
                        lvi.SubItems[6].Text = "Manager";
                        break;
                    case 3:
                        lvi.SubItems[6].Text = "Obchodník";
                        break;
                    default:
                        lvi.SubItems[6].Text = "Neznámá";
                        break;
                }
                
                zamestnanciListView.Items.Add(lvi);
            }

            // An empty result adds a placeholder row under the login column and disables the list.
            // The placeholder has no ID, so it must not be selectable for edit or password change.
            if (zamestnanciListView.Items.Count == 0)
            {
                ListViewItem lvi = new ListViewItem(new string[7]);
                lvi.SubItems[1].Text = "Žádný uživatel.";
                zamestnanciListView.Items.Add(lvi);
                zamestnanciListView.Enabled = false;
            }
        }

        private void filtrujButton_Click(object sender, EventArgs e)
        {
            // Each filter box must be empty or hold at least 3 characters. For example, login "ab"
            // is rejected, but an empty login with surname "Nov" passes, and so do two empty
            // boxes.
            if (string.IsNullOrEmpty(filtrovaniLoginTextBox.Text) ||
                (filtrovaniLoginTextBox.Text.Length >= 3))
            {
                if (string.IsNullOrEmpty(filtrovaniPrijmeniTextBox.Text) ||
                    (filtrovaniPrijmeniTextBox.Text.Length >= 3))
                {
                    filtrovani = true;
                    zamestnanciPrekresli(ZamestnanecControl.NajdiZamestnance(filtrovaniLoginTextBox.Text, filtrovaniPrijmeniTextBox.Text));
                } // end if pokud 3 - true

                else
                {
                    MessageBox.Show("Zadejte minimálně 3 znaky pro filtrování.", "Uživatelé CRM", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    filtrovaniPrijmeniTextBox.Focus();
                }
            } // end if pokud 3 - true
            
            else
            {
                MessageBox.Show("Zadejte minimálně 3 znaky pro filtrování.", "Uživatelé CRM", MessageBoxButtons.OK, MessageBoxIcon.Information);
                filtrovaniLoginTextBox.Focus();
            }
        }

        private void vsichniButton_Click(object sender, EventArgs e)
        {
            filtrovani = false;
            zamestnanciPrekresli(ZamestnanecControl.NajdiVsechnyZamestnance());
        }

        private void pridatUzivateleButton_Click(object sender, EventArgs e)
        {
            Zamestnanec noviZamestnanec = null;

            // The employee is copied out before the using block disposes the dialog. Cancelling
            // ends the handler with nothing changed.
            using (ZamestnanecDialog zd = new ZamestnanecDialog())
            {
                if (zd.ShowDialog() == DialogResult.OK)
                {
                    noviZamestnanec = zd.zamestnanec;
                }
                else
                {
                    return;
                }
            }

            // The login must be unused before a password is asked for, so a duplicate login is
            // rejected without opening SetPasswordDialog.
            if (ZamestnanecControl.JeZamestnanec(noviZamestnanec.Login))
            {
                MessageBox.Show("Toto přihlašovací jméno již existuje!", "Uživatelé CRM", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                using (SetPasswordDialog spd = new SetPasswordDialog())
                {
                    if (spd.ShowDialog() == DialogResult.OK)
                    {
                        // Only the HashMD5 result of the new password is stored on the employee
                        // before it is added. The list is then redrawn unfiltered.
                        noviZamestnanec.Password = ZamestnanecControl.HashMD5(spd.noveHeslo);
                        // vytvoreni noveho uzivatele a prekresleni
                        ZamestnanecControl.PridejZamestnance(noviZamestnanec);
                        zamestnanciPrekresli(ZamestnanecControl.NajdiVsechnyZamestnance());
                    }
                    else
                        MessageBox.Show("Přidání uživatele bylo zrušeno!", "Uživatelé CRM", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void upravitUzivateleButton_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so this check only has to catch the case of no selection.
            if (zamestnanciListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrán uživatel!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (ZamestnanecDialog zd = new ZamestnanecDialog())
            {
                // The ID comes from the hidden first column. It is set again on the loaded
                // employee so the object passed to UlozZamestnance carries the row's ID.
                int idZamestnance = int.Parse(zamestnanciListView.SelectedItems[0].SubItems[0].Text.ToString());
                zd.zamestnanec = ZamestnanecControl.NajdiZamestnance(idZamestnance);
                zd.zamestnanec.ZamestnanecID = idZamestnance;
                if (zd.ShowDialog() == DialogResult.OK)
                {
                    ZamestnanecControl.UlozZamestnance(zd.zamestnanec);
                    zamestnanciPrekresli(ZamestnanecControl.NajdiVsechnyZamestnance());
                }
            }
        }

        private void zmenitHesloButton_Click(object sender, EventArgs e)
        {
            if (zamestnanciListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrán uživatel!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (SetPasswordDialog spd = new SetPasswordDialog())
            {
                if (spd.ShowDialog() == DialogResult.OK)
                {
                    // The ID is read only after OK, and ZmenHeslo receives the HashMD5 result, not
                    // the plain text. The list is not redrawn.
                    int idZamestnance = int.Parse(zamestnanciListView.SelectedItems[0].SubItems[0].Text.ToString());
                    ZamestnanecControl.ZmenHeslo(idZamestnance, ZamestnanecControl.HashMD5(spd.noveHeslo));
                }
            }
        }

        private void poslatMailButton_Click(object sender, EventArgs e)
        {
            if (zamestnanciListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrán uživatel!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Column 4 holds the email, which must pass EmailControl.JeEmail before VytvorMail is
            // called with an empty second argument.
            string email = zamestnanciListView.SelectedItems[0].SubItems[4].Text.ToString();
            if (EmailControl.JeEmail(email))
            {
                EmailControl.VytvorMail(email, "", "Zpráva vytvořená v CRM Systems");
            }
            else
            {
                MessageBox.Show("Uživatel nemá vyplněn platný email.", "Email", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void konecButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void xmlExportButton_Click(object sender, EventArgs e)
        {
            DataSet ds = null;

            // After a filter, the handler re-runs filtrujButton_Click, so the list and the
            // exported DataSet both use the text now in the filter boxes. That text may differ
            // from the text used when the filter was first applied.
            if (filtrovani)
            {
                filtrujButton_Click(sender, e);
                ds = Database.ZamestnanecNajdiXML(filtrovaniLoginTextBox.Text, filtrovaniPrijmeniTextBox.Text);
            }
            else
            {
                ds = Database.ZamestnanecNajdiXML("", "");
            }

            // The dialog opens on the desktop with the XML filter first. It is disposed explicitly
            // because it is not in a using block.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "XML dokument (*.xml)|*.xml|All files (*.*)|*.*";
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                InputOutputControl.UlozXML(sfd.FileName, ds);
            }
            sfd.Dispose();
        }
    }
}
