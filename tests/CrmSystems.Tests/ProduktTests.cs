/*
 * Tests products through ProduktyWindow. A product added through its dialog is read back, found by
 * the name filter, given a new price through the edit dialog and exported to XML. A price that is
 * not a number leaves ProduktDialog without a product.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CrmSystems.Tests
{
    public class ProduktTests
    {
        [Fact]
        public void ProductIsAddedFilteredEditedAndExported()
        {
            string nazev = Pomoc.Jmeno("Tiskárna");
            using (ProduktyWindow okno = new ProduktyWindow())
            {
                okno.Show();
                // Dialogy.Obsluz runs the click and hands the dialog it opens to the lambda. The
                // lambda fills the dialog and closes it with OK.
                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "pridatProduktButton_Click", null, EventArgs.Empty), f =>
                {
                    Pomoc.Napis(f, "nazevTextBox", nazev);
                    // The price is written with the current culture's decimal separator, the same
                    // form in which the edit dialog shows it later.
                    Pomoc.Napis(f, "cenaTextBox", 1299.5f.ToString());
                    Pomoc.Napis(f, "dodaniTextBox", "5");
                    Pomoc.Napis(f, "popisTextBox", "laserová");
                    Pomoc.Zavri(f, DialogResult.OK);
                });

                Produkt p = ProduktControl.NajdiProdukty(nazev)[0];
                Assert.Equal(1299.5f, p.Cena);
                Assert.Equal(5, p.DodaniDny);

                Pomoc.Napis(okno, "filtrovaniNazevTextBox", nazev);
                Pomoc.Zavolej(okno, "filtrujButton_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { nazev }, Pomoc.Texty(okno, "ProduktyListView", 1));

                // Radek selects the row by product ID, so the edit handler opens this product.
                Pomoc.Radek(okno, "ProduktyListView", p.ProduktID);
                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "upravitProduktButton_Click", null, EventArgs.Empty), f =>
                {
                    Assert.Equal(1299.5f.ToString(), Pomoc.Prvek<TextBox>(f, "cenaTextBox").Text);
                    Pomoc.Napis(f, "cenaTextBox", "1100");
                    Pomoc.Zavri(f, DialogResult.OK);
                });
                Assert.Equal(1100f, ProduktControl.NajdiProdukt(p.ProduktID).Cena);

                Pomoc.Napis(okno, "filtrovaniNazevTextBox", "zadny-takovy");
                Pomoc.Zavolej(okno, "filtrujButton_Click", null, EventArgs.Empty);
                // A filter that matches nothing disables the list view.
                Assert.False(Pomoc.Prvek<ListView>(okno, "ProduktyListView").Enabled);
            }

            string soubor = Path.GetTempFileName();
            InputOutputControl.UlozXML(soubor, Database.ProduktNajdiXML(nazev));
            DataSet ds = new DataSet();
            ds.ReadXml(soubor);
            // The exported price reads back as the double 1100.0, so the XML carries the column
            // type along with the value.
            Assert.Equal(1100.0, ds.Tables["Produkty"].Rows[0]["Cena"]);
            File.Delete(soubor);
        }

        [Fact]
        public void PriceThatIsNoNumberIsRefused()
        {
            using (ProduktDialog dlg = new ProduktDialog())
            {
                dlg.Show();
                Pomoc.Napis(dlg, "nazevTextBox", "Papír");
                Pomoc.Napis(dlg, "cenaTextBox", "levný");
                Pomoc.Napis(dlg, "dodaniTextBox", "1");
                // Closing with OK yields one handled message and builds no product.
                Assert.Equal(new[] { "CRM - produkt" }, Dialogy.Obsluz(() => Pomoc.Zavri(dlg, DialogResult.OK)));
                Assert.Null(dlg.produkt);
            }
        }
    }
}
