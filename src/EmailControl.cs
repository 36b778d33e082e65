using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace CrmSystems
{
    class EmailControl
    {
        /// <summary>
        /// Metoda vrací true, je-li zadaný text platná emailová adresa.
        /// </summary>
        public static bool JeEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
                return false;

            return Regex.IsMatch(email, @"^[A-Za-z0-9._%+-]+@[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*\.[A-Za-z]{2,}$");
        }

        /// <summary>
        /// Otevře novou zprávu na zadanou adresu v poštovním programu uživatele (odkaz mailto:).
        /// </summary>
        public static void VytvorMail(string adresa, string predmet, string text)
        {
            string odkaz = "mailto:" + adresa +
                "?subject=" + Uri.EscapeDataString(predmet ?? "") +
                "&body=" + Uri.EscapeDataString(text ?? "");

            // Mono's Process.Start does not hand a URL to the desktop's opener, so on Unix
            // xdg-open gets the link itself.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start(new ProcessStartInfo("xdg-open", odkaz) { UseShellExecute = false });
            else
                Process.Start(odkaz);
        }
    }
}
