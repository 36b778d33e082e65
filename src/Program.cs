using System;
using System.Windows.Forms;

namespace CrmSystems
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be turned on before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            
            // Nejdrive zkus, jestli se da pripojit
            if (MSSqlSingleton.TestSpojeni() == true)
            {
                // Muze se pripojit. Zobraz prihlaseni. 
                Zamestnanec z = null;
                // Marks that the login dialog was closed without OK, so no bad-credentials message
                // is shown then.
                bool prihlaseniZruseno = false;
                using (LoginWindow lw = new LoginWindow())
                    if (lw.ShowDialog() == DialogResult.OK)
                    {
                        // Jsou zadany spravne udaje?
                        z = ZamestnanecControl.Prihlaseni(lw.jmeno, lw.heslo);
                    }
                    else
                        prihlaseniZruseno = true;

                // The main window opens only after a successful login and receives the employee,
                // whose rights it uses.
                if (z != null)
                {
                    // Spusti formular s prislusnymi pravy prihlaseneho zamestnance
                    Application.Run(new CrmSystems(z));
                }

                // The error is shown only when login was attempted and failed.
                if (z == null && prihlaseniZruseno == false)
                    MessageBox.Show("Špatné přihlašovací údaje k systému!", "Přihlášení se nezdařilo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show("Nelze navázat spojení s databází!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
