/*
 * Drives the employee screens of the CRM through their event handlers and dialogs, then checks the
 * outcome against stored data read back through ZamestnanecControl and Database. Dialogy.Obsluz
 * takes the action that opens dialogs plus one callback per dialog, listed in the order the test
 * expects them, and its returned strings are compared with expected values. The helper Heslo fills
 * every password dialog here. The first test's steps all run on one new user, so each step depends
 * on the state the previous step left.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CrmSystems.Tests
{
    public class ZamestnanecTests
    {
        /// <summary>
        /// Passing null for stare leaves the old-password box untouched. The first test does this
        /// on the ZamestnanciWindow path, while the main-menu path for changing one's own password
        /// passes the current password.
        /// </summary>
        static void Heslo(Form f, string stare, string nove, string overeni)
        {
            if (stare != null)
                Pomoc.Napis(f, "stareHesloTextBox", stare);
            Pomoc.Napis(f, "noveHesloTextBox", nove);
            Pomoc.Napis(f, "overeniHesloTextBox", overeni);
            Pomoc.Zavri(f, DialogResult.OK);
        }

        [Fact]
        public void UserIsAddedWithPasswordFilteredEditedAndWrittenTo()
        {
            // Pomoc.Jmeno builds the login from the given prefix, and the later lookups, filter
            // and XML export all key on this value.
            string login = Pomoc.Jmeno("uziv");
            using (ZamestnanciWindow okno = new ZamestnanciWindow())
            {
                okno.Show();
                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "pridatUzivateleButton_Click", null, EventArgs.Empty),
                    f =>
                    {
                        Pomoc.Napis(f, "loginTextBox", login);
                        Pomoc.Napis(f, "jmenoTextBox", "Eva");
                        Pomoc.Napis(f, "prijmeniTextBox", "Dvořáková");
                        Pomoc.Napis(f, "emailTextBox", login + "@firma.example");
                        Pomoc.Napis(f, "telefonTextBox", "777123456");
                        // Role 2 is chosen here, but the edit below switches to role 3, and the
                        // XML check at the end expects the name of that later role.
                        Pomoc.Vyber<Role>(f, "roleComboBox", r => r.RoleID == 2);
                        Pomoc.Zavri(f, DialogResult.OK);
                    },
                    f => Heslo(f, null, "tajne1", "tajne1"));

                Zamestnanec z = ZamestnanecControl.Prihlaseni(login, "tajne1");
                Assert.NotNull(z);
                Assert.Equal(2, z.RoleID);
                // The phone is typed as text but read back as the number 777123456.
                Assert.Equal(777123456, z.Telefon);
                Assert.NotNull(Pomoc.Radek(okno, "zamestnanciListView", z.ZamestnanecID));

                // The same login again is refused.
                var zpravy = Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "pridatUzivateleButton_Click", null, EventArgs.Empty),
                    f =>
                    {
                        Pomoc.Napis(f, "loginTextBox", login);
                        Pomoc.Napis(f, "jmenoTextBox", "Jiná");
                        Pomoc.Napis(f, "prijmeniTextBox", "Osoba");
                        Pomoc.Vyber<Role>(f, "roleComboBox", r => r.RoleID == 3);
                        Pomoc.Zavri(f, DialogResult.OK);
                    });
                // A duplicate login yields exactly one string, "Uživatelé CRM", and the store
                // still holds a single match, so no second record was written.
                Assert.Equal(new[] { "Uživatelé CRM" }, zpravy);
                Assert.Single(ZamestnanecControl.NajdiZamestnance(login, ""));

                Pomoc.Napis(okno, "filtrovaniLoginTextBox", login);
                Pomoc.Zavolej(okno, "filtrujButton_Click", null, EventArgs.Empty);
                // Column 1 of the list holds the login, and after filtering the list must contain
                // only this one row.
                Assert.Equal(new[] { login }, Pomoc.Texty(okno, "zamestnanciListView", 1));

                // Called before each action that works on one user with its result ignored, so the
                // following handler relies on its effect on the list.
                Pomoc.Radek(okno, "zamestnanciListView", z.ZamestnanecID);
                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "upravitUzivateleButton_Click", null, EventArgs.Empty), f =>
                {
                    Pomoc.Napis(f, "prijmeniTextBox", "Nová");
                    Pomoc.Vyber<Role>(f, "roleComboBox", r => r.RoleID == 3);
                    Pomoc.Zavri(f, DialogResult.OK);
                });
                Zamestnanec upraveny = ZamestnanecControl.NajdiZamestnance(z.ZamestnanecID);
                Assert.Equal("Nová", upraveny.Prijmeni);
                Assert.Equal(3, upraveny.RoleID);

                Pomoc.Radek(okno, "zamestnanciListView", z.ZamestnanecID);
                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "zmenitHesloButton_Click", null, EventArgs.Empty),
                    f => Heslo(f, null, "jine22", "jine22"));
                Assert.NotNull(ZamestnanecControl.Prihlaseni(login, "jine22"));

                Pomoc.Radek(okno, "zamestnanciListView", z.ZamestnanecID);
                Pomoc.Zavolej(okno, "poslatMailButton_Click", null, EventArgs.Empty);
                // The mail goes to the address entered at creation, and Pomoc.Posta's result for
                // that address must include the body text.
                Assert.Contains("Body: Zpráva vytvořená v CRM Systems", Pomoc.Posta(login + "@firma.example"));
            }

            string soubor = Path.GetTempFileName();
            // Runs after the window is disposed, exporting the same login search to a temporary
            // file and reading it back with DataSet. Rows[0] is this user, whose Role column must
            // hold the name for role 3 set in the edit.
            InputOutputControl.UlozXML(soubor, Database.ZamestnanecNajdiXML(login, ""));
            DataSet ds = new DataSet();
            ds.ReadXml(soubor);
            Assert.Equal("Obchodník", ds.Tables["Zamestnanci"].Rows[0]["Role"]);
            File.Delete(soubor);
        }

        [Fact]
        public void OwnPasswordChangeNeedsTheOldPassword()
        {
            Zamestnanec z = Pomoc.NovyZamestnanec(3, "stare11");

            using (CrmSystems okno = new CrmSystems(z))
            {
                okno.Show();
                // The wrong old password gives one string, "Změna hesla", and the old password
                // still logs in, so nothing was stored.
                var zpravy = Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "změnitHesloToolStripMenuItem_Click", null, EventArgs.Empty),
                    f => Heslo(f, "spatne", "nove123", "nove123"));
                Assert.Equal(new[] { "Změna hesla" }, zpravy);
                Assert.NotNull(ZamestnanecControl.Prihlaseni(z.Login, "stare11"));

                zpravy = Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "změnitHesloToolStripMenuItem_Click", null, EventArgs.Empty),
                    f => Heslo(f, "stare11", "nové123", "nové123"));
                // With the right old password no strings come back, and the checks after disposal
                // show the change took effect.
                Assert.Empty(zpravy);
            }

            Assert.Null(ZamestnanecControl.Prihlaseni(z.Login, "stare11"));
            Assert.NotNull(ZamestnanecControl.Prihlaseni(z.Login, "nové123"));
            // Another letter with a diacritic in its place is another password.
            Assert.Null(ZamestnanecControl.Prihlaseni(z.Login, "nová123"));
        }

        [Fact]
        public void ShortOrUnconfirmedNewPasswordIsRefused()
        {
            using (ChangePasswordDialog dlg = new ChangePasswordDialog())
            {
                dlg.Show();
                // The old-password box stays filled through both attempts, so each refusal comes
                // from the new password alone: first it is 2 characters long, then the two boxes
                // differ.
                Pomoc.Napis(dlg, "stareHesloTextBox", "stare11");
                Pomoc.Napis(dlg, "noveHesloTextBox", "kr");
                Pomoc.Napis(dlg, "overeniHesloTextBox", "kr");
                Assert.Equal(new[] { "Změna hesla" }, Dialogy.Obsluz(() => Pomoc.Zavri(dlg, DialogResult.OK)));
                // Visible still being true shows that OK with invalid input keeps the dialog open
                // instead of closing it.
                Assert.True(dlg.Visible);

                Pomoc.Napis(dlg, "noveHesloTextBox", "dlouhe1");
                Pomoc.Napis(dlg, "overeniHesloTextBox", "dlouhe2");
                Assert.Equal(new[] { "Změna hesla" }, Dialogy.Obsluz(() => Pomoc.Zavri(dlg, DialogResult.OK)));
                Assert.True(dlg.Visible);
            }
        }
    }
}
