using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CrmSystems.Tests
{
    /// <summary>
    /// Runs an action that opens modal windows (dialogs, message boxes) and handles each window as
    /// it opens with the next step, as a user would (a question is answered Yes); returns the titles of the message boxes.
    /// </summary>
    static class Dialogy
    {
        public static List<string> Obsluz(Action akce, params Action<Form>[] kroky)
        {
            var zpravy = new List<string>();
            var otevrene = new HashSet<Form>();
            foreach (Form f in Application.OpenForms)
                otevrene.Add(f);
            int krok = 0;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (otevrene.Contains(f) || !f.Visible)
                        continue;
                    otevrene.Add(f);
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // Answers a question with Yes, as a user who confirms.
                        zpravy.Add(f.Text);
                        foreach (Control c in f.Controls)
                            if (c is Button && (c.Text.Replace("&", "") == "Yes" || c.Text.Replace("&", "") == "Ano"))
                                ((Button)c).PerformClick();
                        if (f.Visible)
                            f.Close();
                    }
                    else if (krok < kroky.Length)
                        kroky[krok++](f);
                    return;
                }
            };
            timer.Start();
            try { akce(); }
            finally { timer.Stop(); timer.Dispose(); }
            return zpravy;
        }
    }
}
