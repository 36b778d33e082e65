/*
 * Drives the activity window and the activity dialog through their handlers, with Dialogy.Obsluz
 * filling each dialog as it opens. It checks the list shown, the activities stored through
 * AktivitaControl, an edit and the XML export of a case. A second case serves to show that
 * activities stay with their own case.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace CrmSystems.Tests
{
    public class AktivitaTests
    {
        static int NovyPripad()
        {
            return Pomoc.NovyPripad(1, Pomoc.NovyZakaznik(Pomoc.Jmeno("Aktivity"), 0), 2);
        }

        // Fills the activity dialog as a user does.
        static Action<Form> Dialog(int typ, string poznamka)
        {
            return f =>
            {
                Pomoc.Vyber<AktivitaTyp>(f, "typComboBox", t => t.TypID == typ);
                Pomoc.Napis(f, "poznamkaTextBox", poznamka);
                Pomoc.Zavri(f, DialogResult.OK);
            };
        }

        [Fact]
        public void ActivitiesAreAddedListedForTheirCaseAndEdited()
        {
            int pripad = NovyPripad();
            int jiny = NovyPripad();

            using (AktivityWindow okno = new AktivityWindow(pripad))
            {
                okno.Show();
                foreach (int typ in new[] { 1, 2 })
                    Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "pridatAktivituButton_Click", null, EventArgs.Empty), Dialog(typ, "poznámka " + typ));
                Assert.Equal(new[] { "Telefonát", "Schůzka" }, Pomoc.Texty(okno, "aktivityListView", 2));

                Aktivita[] aktivity = AktivitaControl.NajdiAktivitu(pripad, 0);
                Assert.Equal(2, aktivity.Length);
                Assert.Equal(DateTime.Now.Date, aktivity[0].Datum.Date);
                // A type of 0 returns both activities of the case, a type of 2 only the one of
                // that type.
                Assert.Single(AktivitaControl.NajdiAktivitu(pripad, 2));
                Assert.Empty(AktivitaControl.NajdiAktivitu(jiny, 0));

                int id = aktivity[0].AktivitaID;
                Pomoc.Radek(okno, "aktivityListView", id);
                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "upravitAktivituButton_Click", null, EventArgs.Empty), Dialog(4, "nabídka odeslána"));
                Assert.Equal(new[] { "Nabídka", "Schůzka" }, Pomoc.Texty(okno, "aktivityListView", 2));

                Aktivita upravena = AktivitaControl.NajdiAktivitu(id);
                Assert.Equal(4, upravena.Typ.TypID);
                Assert.Equal("nabídka odeslána", upravena.Poznamka);
                // Editing changes type and note but keeps the date set when the activity was
                // added.
                Assert.Equal(aktivity[0].Datum, upravena.Datum);
                Assert.Null(AktivitaControl.NajdiAktivitu(-1));
            }

            using (AktivityWindow okno = new AktivityWindow(jiny))
                Assert.False(Pomoc.Prvek<ListView>(okno, "aktivityListView").Enabled);

            string soubor = System.IO.Path.GetTempFileName();
            InputOutputControl.UlozXML(soubor, Database.AktivitaNajdiXML(pripad));
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.ReadXml(soubor);
            Assert.Equal(2, ds.Tables["Aktivity"].Rows.Count);
            System.IO.File.Delete(soubor);
        }

        [Fact]
        public void ActivityWithoutTypeIsRefused()
        {
            using (AktivitaDialog dlg = new AktivitaDialog())
            {
                dlg.Show();
                Pomoc.Prvek<TextBox>(dlg, "poznamkaTextBox").Text = "bez typu";
                FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
                dlg.DialogResult = DialogResult.OK;
                // With OK and no type chosen, closing is cancelled and one message box titled CRM
                // - aktivita is shown, which Obsluz answers so the call does not block.
                var zpravy = Dialogy.Obsluz(() => Pomoc.Zavolej(dlg, "OnFormClosing", e));
                Assert.True(e.Cancel);
                Assert.Equal(new[] { "CRM - aktivita" }, zpravy);
            }
        }
    }
}
