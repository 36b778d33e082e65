/*
 * Checks EmailControl.JeEmail on valid and malformed addresses, and that the help-desk link of the
 * main window opens a message to the help-desk address with a fixed body.
 */
using System;
using Xunit;

namespace CrmSystems.Tests
{
    public class EmailTests
    {
        [Fact]
        [Trait("Server", "none")]
        public void AddressesAreChecked()
        {
            Assert.True(EmailControl.JeEmail("jan.novak@firma.example"));
            Assert.True(EmailControl.JeEmail("info+crm@sub.firma.cz"));
            foreach (string spatna in new[] { "", null, "jan", "jan@", "@firma.cz", "jan novak@firma.cz", "jan@firma", "jan@@firma.cz" })
                Assert.False(EmailControl.JeEmail(spatna), spatna);
        }

        [Fact]
        public void HelpDeskLinkOpensAMessageInTheMailProgram()
        {
            using (CrmSystems okno = new CrmSystems(ZamestnanecControl.Prihlaseni("admin", "admin")))
            {
                Pomoc.Zavolej(okno, "linkLabel1_LinkClicked", null, null);
            }
            string zprava = Pomoc.Posta("helpdesk@support-desk.example");
            // Only the part up to the first blank line is compared: the To, empty Subject and Body
            // lines, each ending in a newline.
            Assert.Equal("To: helpdesk@support-desk.example\nSubject: \nBody: Zpráva vytvořená v CRM Systems\n", zprava.Substring(0, zprava.IndexOf("\n\n") + 1));
        }
    }
}
