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

        // Fills the dialog as AktivityWindow opens it; returns the activity it gives on OK.
        static Aktivita Dialog(Aktivita aktivita, int typ, string poznamka)
        {
            using (AktivitaDialog dlg = new AktivitaDialog())
            {
                dlg.aktivita = aktivita;
                dlg.Show();
                ComboBox typy = Pomoc.Prvek<ComboBox>(dlg, "typComboBox");
                foreach (AktivitaTyp t in typy.Items)
                    if (t.TypID == typ)
                        typy.SelectedItem = t;
                Pomoc.Prvek<TextBox>(dlg, "poznamkaTextBox").Text = poznamka;
                Pomoc.Zavri(dlg, DialogResult.OK);
                return dlg.aktivita;
            }
        }

        [Fact]
        public void ActivitiesAreAddedListedForTheirCaseAndEdited()
        {
            int pripad = NovyPripad();
            int jiny = NovyPripad();

            foreach (int typ in new[] { 1, 2 })
            {
                Aktivita nova = Dialog(null, typ, "poznámka " + typ);
                nova.ObchodniPripadID = pripad;
                AktivitaControl.PridejAktivitu(nova);
            }

            Aktivita[] aktivity = AktivitaControl.NajdiAktivitu(pripad, 0);
            Assert.Equal(2, aktivity.Length);
            Assert.Equal(new[] { "Telefonát", "Schůzka" }, Array.ConvertAll(aktivity, a => a.Typ.Nazev));
            Assert.Equal(DateTime.Now.Date, aktivity[0].Datum.Date);
            Assert.Single(AktivitaControl.NajdiAktivitu(pripad, 2));
            Assert.Empty(AktivitaControl.NajdiAktivitu(jiny, 0));

            int id = aktivity[0].AktivitaID;
            DateTime datum = aktivity[0].Datum;
            AktivitaControl.UlozAktivitu(Dialog(AktivitaControl.NajdiAktivitu(id), 4, "nabídka odeslána"));

            Aktivita upravena = AktivitaControl.NajdiAktivitu(id);
            Assert.Equal(4, upravena.Typ.TypID);
            Assert.Equal("Nabídka", upravena.Typ.Nazev);
            Assert.Equal("nabídka odeslána", upravena.Poznamka);
            Assert.Equal(datum, upravena.Datum);
            Assert.Null(AktivitaControl.NajdiAktivitu(-1));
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
                var zpravy = Dialogy.Obsluz(() => Pomoc.Zavolej(dlg, "OnFormClosing", e));
                Assert.True(e.Cancel);
                Assert.Equal(new[] { "CRM - aktivita" }, zpravy);
            }
        }
    }
}
