/*
 * Tests business cases end to end. The PridejPripad helper fills ObchodniPripadDialog as a user
 * would and then saves the case it built together with its products. The tests read the case back
 * through ObchodniPripadControl and check how the main window lists and filters cases and how
 * editing sets the signing date. They also check that a negative quantity is refused and that an
 * XML export of filtered cases keeps typed columns. Each test creates its own customer under a
 * unique name, so cases from earlier runs do not show up in its searches.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CrmSystems.Tests
{
    public class ObchodniPripadTests
    {
        // Adds a case through the dialog as the main window's "Přidat" does.
        static int PridejPripad(int zamestnanec, Zakaznik zakaznik, int stav, params object[] produktyAMnozstvi)
        {
            // The dialog fills obchPripad only when it is closed with OK. The employee is not on
            // the form, so the employee ID is set after closing and before the save.
            using (ObchodniPripadDialog dlg = new ObchodniPripadDialog())
            {
                // A new case starts with an empty product array that the add-product handler
                // grows. Uprav instead loads the stored products before showing the dialog.
                dlg.produkty = new ProduktPrilezitost[0];
                dlg.Show();
                Pomoc.Vyber<Zakaznik>(dlg, "zakaznikComboBox", z => z.ZakaznikID == zakaznik.ZakaznikID);
                Pomoc.Vyber<Stav>(dlg, "stavComboBox", s => s.StavID == stav);
                // produktyAMnozstvi alternates product and quantity, so the loop steps by two. For
                // (a, 1, b, 1, a, 1) it runs three times, at indexes 0, 2 and 4.
                for (int i = 0; i < produktyAMnozstvi.Length; i += 2)
                {
                    Produkt p = (Produkt)produktyAMnozstvi[i];
                    Pomoc.Vyber<Produkt>(dlg, "produktComboBox", x => x.ProduktID == p.ProduktID);
                    Pomoc.Prvek<TextBox>(dlg, "mnozstviTextBox").Text = produktyAMnozstvi[i + 1].ToString();
                    Pomoc.Zavolej(dlg, "pridatProduktButton_Click", null, EventArgs.Empty);
                }
                Pomoc.Zavri(dlg, DialogResult.OK);
                dlg.obchPripad.ZamestnanecID = zamestnanec;
                ObchodniPripadControl.PridejObchodniPripad(dlg.obchPripad, dlg.produkty);
            }
            // Takes the first match for this employee and customer as the case just added. Because
            // the customer is unique to the test, only that test's cases can match.
            return ObchodniPripadControl.NajdiObchodniPripad(zamestnanec, 0, zakaznik.ZakaznikID)[0].ObchodniPripadID;
        }

        [Fact]
        public void CaseWithProductsIsAddedListedAndValued()
        {
            Zakaznik zak = Pomoc.NovyZakaznik(Pomoc.Jmeno("Pripad"), 0);
            Produkt a = Pomoc.NovyProdukt(150);
            Produkt b = Pomoc.NovyProdukt(99.5f);

            // The same product added twice raises its quantity: 2 x 150 + 1 x 99.5.
            int id = PridejPripad(1, zak, 2, a, 1, b, 1, a, 1);

            ObchodniPripad pripad = ObchodniPripadControl.NajdiObchodniPripad(id);
            // 399.5 is exactly representable as a float, so the equality check needs no tolerance.
            Assert.Equal(399.5f, pripad.Hodnota);
            Assert.Equal(zak.Nazev, pripad.ZakaznikName);
            Assert.Equal("čeká na podpis", pripad.StavText);
            Assert.Equal("Systému Správce", pripad.ZamestnanecName);
            // A case that has not been signed carries the year 1900 as its signing date, the same
            // 1 January 1900 that Pomoc.NovyPripad writes.
            Assert.Equal(1900, pripad.DatumPodpisu.Year);
            Assert.Equal(DateTime.Now.Date, pripad.DatumVlozeni.Date);
            ProduktPrilezitost[] produkty = ObchodniPripadControl.NajdiObchodniPripadProdukty(id);
            Assert.Equal(2, produkty.Length);
            // Three additions produce only two lines, which shows that the dialog merged the
            // second add of product a into one line with quantity 2.
            Assert.Equal(2, Array.Find(produkty, p => p.Produkt.ProduktID == a.ProduktID).Mnozstvi);

            // The main window lists the user's own cases with their value.
            using (CrmSystems okno = new CrmSystems(ZamestnanecControl.Prihlaseni("admin", "admin")))
            {
                okno.Show();
                // The first column holds the case ID and column 5 holds the value, formatted in
                // the current culture, hence ToString on the float.
                ListView seznam = Pomoc.Prvek<ListView>(okno, "obchodniPripadyListView");
                ListViewItem radek = null;
                foreach (ListViewItem item in seznam.Items)
                    if (item.SubItems[0].Text == id.ToString())
                        radek = item;
                Assert.NotNull(radek);
                Assert.Equal(399.5f.ToString(), radek.SubItems[5].Text);
            }
        }

        [Fact]
        public void NegativeQuantityIsRefused()
        {
            Produkt p = Pomoc.NovyProdukt(10);
            using (ObchodniPripadDialog dlg = new ObchodniPripadDialog())
            {
                dlg.Show();
                Pomoc.Vyber<Produkt>(dlg, "produktComboBox", x => x.ProduktID == p.ProduktID);
                Pomoc.Prvek<TextBox>(dlg, "mnozstviTextBox").Text = "-3";
                // Dialogy.Obsluz runs the click and yields one string per dialog it handled. A
                // single string and an empty product list mean that -3 was refused.
                Assert.Equal(new[] { "CRM - obchodní případ" }, Dialogy.Obsluz(() => Pomoc.Zavolej(dlg, "pridatProduktButton_Click", null, EventArgs.Empty)));
                Assert.Empty(dlg.produkty);
            }
        }

        [Fact]
        public void MainWindowFiltersByEmployeeStateAndCustomer()
        {
            Zakaznik zak = Pomoc.NovyZakaznik(Pomoc.Jmeno("Filtr"), 0);
            // Two cases for the same customer and the admin, one in state 2 and one in state 4.
            // The later one, vyhrany, comes first in the newest-first list.
            int cekajici = PridejPripad(1, zak, 2);
            int vyhrany = PridejPripad(1, zak, 4);

            using (CrmSystems okno = new CrmSystems(ZamestnanecControl.Prihlaseni("admin", "admin")))
            {
                okno.Show();
                // Ticking all users makes the employee filter visible. The entry with ID 0 is then
                // picked, the same value the report tests use for all employees.
                Pomoc.Prvek<CheckBox>(okno, "allUsersCheckBox").Checked = true;
                Assert.True(Pomoc.Prvek<ComboBox>(okno, "filtrovaniZamestnanecComboBox").Visible);
                Pomoc.Vyber<Zamestnanec>(okno, "filtrovaniZamestnanecComboBox", z => z.ZamestnanecID == 0);
                Pomoc.Vyber<Zakaznik>(okno, "filtrovaniZakaznikComboBox", z => z.ZakaznikID == zak.ZakaznikID);
                // Newest first.
                Assert.Equal(new[] { vyhrany.ToString(), cekajici.ToString() }, Pomoc.Texty(okno, "obchodniPripadyListView", 0));

                // Filtering on state 4 leaves only the won case, and column 4 shows the state
                // name.
                Pomoc.Vyber<Stav>(okno, "filtrovaniStavComboBox", s => s.StavID == 4);
                Assert.Equal(new[] { vyhrany.ToString() }, Pomoc.Texty(okno, "obchodniPripadyListView", 0));
                Assert.Equal(new[] { "uzavřen - vyhrán" }, Pomoc.Texty(okno, "obchodniPripadyListView", 4));

                Pomoc.Vyber<Stav>(okno, "filtrovaniStavComboBox", s => s.StavID == 3);
                // This customer has no case in state 3, and an empty result disables the list
                // view.
                Assert.False(Pomoc.Prvek<ListView>(okno, "obchodniPripadyListView").Enabled);

                // The Všechny button drops the state filter, so the waiting case is listed again.
                Pomoc.Zavolej(okno, "vsechnyButton_Click", null, EventArgs.Empty);
                Assert.Contains(cekajici.ToString(), Pomoc.Texty(okno, "obchodniPripadyListView", 0));
            }
            // Employee 999 has no cases for this customer, so the search returns an empty array
            // rather than null.
            Assert.Empty(ObchodniPripadControl.NajdiObchodniPripad(999, 0, zak.ZakaznikID));
        }

        [Fact]
        public void EditingSetsTheSigningDateByState()
        {
            Zakaznik zak = Pomoc.NovyZakaznik(Pomoc.Jmeno("Uprava"), 0);
            Zakaznik jiny = Pomoc.NovyZakaznik(Pomoc.Jmeno("Jiny"), 0);
            // The case is created for one customer and later moved to another, which shows that
            // the customer can be changed during editing.
            int id = PridejPripad(1, zak, 2);

            // Moving the case to state 4 (won) sets the signing date to today.
            Uprav(id, jiny, 4, "podepsáno");
            ObchodniPripad pripad = ObchodniPripadControl.NajdiObchodniPripad(id);
            Assert.Equal(4, pripad.StavID);
            Assert.Equal(jiny.ZakaznikID, pripad.ZakaznikID);
            Assert.Equal("podepsáno", pripad.Poznamka);
            Assert.Equal(DateTime.Now.Date, pripad.DatumPodpisu.Date);

            // Back to "čeká na podpis": the signing date is cleared.
            Uprav(id, jiny, 2, "znovu");
            Assert.Equal(1900, ObchodniPripadControl.NajdiObchodniPripad(id).DatumPodpisu.Year);
        }

        /// <summary>
        /// Opens the dialog on a stored case and its products, as editing does, and changes the
        /// customer, state and note. It saves with UlozObchodniPripad, which updates the existing
        /// case instead of adding a new one.
        /// </summary>
        static void Uprav(int id, Zakaznik zakaznik, int stav, string poznamka)
        {
            using (ObchodniPripadDialog dlg = new ObchodniPripadDialog())
            {
                dlg.obchPripad = ObchodniPripadControl.NajdiObchodniPripad(id);
                dlg.produkty = ObchodniPripadControl.NajdiObchodniPripadProdukty(id);
                dlg.Show();
                Pomoc.Vyber<Zakaznik>(dlg, "zakaznikComboBox", z => z.ZakaznikID == zakaznik.ZakaznikID);
                Pomoc.Vyber<Stav>(dlg, "stavComboBox", s => s.StavID == stav);
                Pomoc.Prvek<TextBox>(dlg, "poznamkaTextBox").Text = poznamka;
                // The insert date is read before closing, so the check afterwards compares the
                // result with the value the stored case had.
                DateTime vlozeno = dlg.obchPripad.DatumVlozeni;
                Pomoc.Zavri(dlg, DialogResult.OK);
                // Editing keeps the insert date.
                Assert.Equal(vlozeno, dlg.obchPripad.DatumVlozeni);
                ObchodniPripadControl.UlozObchodniPripad(dlg.obchPripad);
            }
        }

        [Fact]
        public void ListedCasesAreExportedToXml()
        {
            Zakaznik zak = Pomoc.NovyZakaznik(Pomoc.Jmeno("Export"), 0);
            // One case in state 2 and one in state 3, of which only the state 3 case passes the
            // export filter below.
            PridejPripad(1, zak, 2);
            PridejPripad(1, zak, 3);

            string soubor = Path.GetTempFileName();
            // The filters go in as strings: "%" for the first, "3" for the state and the customer
            // ID. PrilezitostNajdiXML returns a DataSet, which UlozXML writes to the file.
            InputOutputControl.UlozXML(soubor, Database.PrilezitostNajdiXML("%", "3", zak.ZakaznikID.ToString()));

            DataSet ds = new DataSet();
            ds.ReadXml(soubor);
            // ReadXml types inferred columns as strings unless a schema is written with the data,
            // so a DateTime column for Datum_podpisu shows that the file carries its schema.
            Assert.Equal("CrmSystems", ds.DataSetName);
            DataTable t = ds.Tables["Prilezitosti"];
            Assert.Single(t.Rows);
            // Nazev in this table holds the state name, here that of state 3.
            Assert.Equal("uzavřen - nevyhrán", t.Rows[0]["Nazev"]);
            Assert.Equal(typeof(DateTime), t.Columns["Datum_podpisu"].DataType);
            File.Delete(soubor);
        }
    }
}
