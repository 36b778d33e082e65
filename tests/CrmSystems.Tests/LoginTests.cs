/*
 * Checks login against the shared database. One test expects the connection check to fail when no
 * server answers. The other types the name in capitals and the password into the login window,
 * then closes it with OK. It passes the values the window read to Prihlaseni, which must return
 * the account with login "admin", role 1 and the MD5 hash of the password.
 */
using System.Windows.Forms;
using Xunit;

namespace CrmSystems.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Passes only when no database server is reachable, so it fails in a run against a working
        /// server.
        /// </summary>
        [Fact]
        [Trait("Server", "none")]
        public void WithoutServerTheConnectionTestFails()
        {
            Assert.False(MSSqlSingleton.TestSpojeni());
        }

        [Fact]
        public void FirstAccountLogsInAndWrongPasswordDoesNot()
        {
            Assert.True(MSSqlSingleton.TestSpojeni());

            LoginWindow lw = new LoginWindow();
            lw.Show();
            Pomoc.Prvek<TextBox>(lw, "jmenoTextBox").Text = "ADMIN";
            Pomoc.Prvek<TextBox>(lw, "hesloTextBox").Text = "admin";
            Pomoc.Zavri(lw, DialogResult.OK);

            Zamestnanec z = ZamestnanecControl.Prihlaseni(lw.jmeno, lw.heslo);
            Assert.NotNull(z);
            Assert.Equal("admin", z.Login);
            Assert.Equal(1, z.RoleID);
            Assert.Equal(ZamestnanecControl.HashMD5("admin"), z.Password);

            // The password check is case-sensitive: "Admin" differs from "admin" in one letter and
            // is refused, as is an unknown login.
            Assert.Null(ZamestnanecControl.Prihlaseni("admin", "Admin"));
            Assert.Null(ZamestnanecControl.Prihlaseni("nikdo", "admin"));
        }
    }
}
