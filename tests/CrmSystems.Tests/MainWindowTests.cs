/*
 * Checks that the main window adapts to the role of the employee it is built for. The
 * administrator, a fresh manager (role 2) and a fresh salesperson (role 3) each see their role
 * name and a different set of menu items. The handler of the Konec button disposes the window once
 * it has been shown.
 */
using System.Windows.Forms;
using Xunit;

namespace CrmSystems.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Reads Available rather than Visible, because a menu item reports Visible as false while
        /// its menu is closed, whereas Available tells whether the item would be shown.
        /// </summary>
        static bool Menu(Form f, string nazev)
        {
            return Pomoc.Prvek<ToolStripMenuItem>(f, nazev).Available;
        }

        [Fact]
        public void MenusFollowTheRole()
        {
            using (CrmSystems admin = new CrmSystems(ZamestnanecControl.Prihlaseni("admin", "admin")))
            {
                Assert.Equal("Administrator", Pomoc.Prvek<Label>(admin, "roleLabel").Text);
                Assert.Equal("Systému Správce", Pomoc.Prvek<Label>(admin, "jmenoLabel").Text);
                Assert.True(Menu(admin, "uživateléToolStripMenuItem"));
                Assert.True(Menu(admin, "zálohováníToolStripMenuItem"));
            }
            // Pomoc.NovyZamestnanec adds a new account under a unique login and logs it in, so
            // only the role differs from the admin case.
            using (CrmSystems manager = new CrmSystems(Pomoc.NovyZamestnanec(2, "heslo123")))
            {
                Assert.Equal("Manager", Pomoc.Prvek<Label>(manager, "roleLabel").Text);
                Assert.False(Menu(manager, "uživateléToolStripMenuItem"));
                Assert.False(Menu(manager, "zálohováníToolStripMenuItem"));
                Assert.True(Menu(manager, "reportyToolStripMenuItem"));
                Assert.True(Menu(manager, "produktyToolStripMenuItem"));
            }
            using (CrmSystems obchodnik = new CrmSystems(Pomoc.NovyZamestnanec(3, "heslo123")))
            {
                Assert.Equal("Obchodník", Pomoc.Prvek<Label>(obchodnik, "roleLabel").Text);
                Assert.True(Menu(obchodnik, "zákazníciToolStripMenuItem"));
                Assert.False(Menu(obchodnik, "produktyToolStripMenuItem"));
                Assert.False(Menu(obchodnik, "reportyToolStripMenuItem"));
                Assert.False(Menu(obchodnik, "marketingToolStripMenuItem"));
                // A salesperson cannot switch to all users' cases, so the checkbox stays hidden.
                Assert.False(Pomoc.Prvek<CheckBox>(obchodnik, "allUsersCheckBox").Visible);
            }
        }

        [Fact]
        public void KonecClosesTheMainWindow()
        {
            CrmSystems okno = new CrmSystems(ZamestnanecControl.Prihlaseni("admin", "admin"));
            okno.Show();
            // The handler is private and is invoked by reflection with null sender and arguments.
            // A shown modeless form is disposed when it is closed, so IsDisposed proves that the
            // handler closed the window.
            Pomoc.Zavolej(okno, "konecButton_Click", null, null);
            Assert.True(okno.IsDisposed);
        }
    }
}
