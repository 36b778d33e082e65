/*
 * Tests customers and their contact persons through ZakazniciWindow and KontaktniOsobyWindow.
 * Records are added and edited through their dialogs, with the address picked level by level from
 * the region down to the postcode. They are then found through the filter fields and sent mail,
 * with Pomoc.Posta waiting for the recorded message. Finally they are exported to XML, and a
 * contact person is deleted together with its address row.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CrmSystems.Tests
{
    public class ZakaznikTests
    {
        // Picks the address chain in a customer or contact dialog, level by level.
        static void Adresa(Form f, int kraj, int okres, int obec, int cobec, int psc)
        {
            // The street and house number are fixed. The codes choose the region, district,
            // municipality, KodCObce and postcode in that order, and each choice is committed
            // through its handler before the next combo box is searched.
            Pomoc.Napis(f, "uliceTextBox", "Nádražní");
            Pomoc.Napis(f, "cpTextBox", "7");
            Pomoc.Vyber<Kraj>(f, "krajComboBox", k => k.KodKraje == kraj);
            Pomoc.Vyber<Okres>(f, "okresComboBox", o => o.KodOkresu == okres);
            Pomoc.Vyber<Obec>(f, "obecComboBox", o => o.KodObce == obec);
            Pomoc.Vyber<CObce>(f, "cobecComboBox", c => c.KodCObce == cobec);
            Pomoc.Vyber<Psc>(f, "pscComboBox", p => p.PSC == psc);
        }

        /// <summary>
        /// Fills all four filter fields and runs the window's filter. It then runs the same search
        /// through ZakaznikControl, so the test can check the records behind the rows.
        /// </summary>
        static ZakaznikAdresa[] Filtr(ZakazniciWindow okno, string nazev, string ico, string kraj, string obec)
        {
            Pomoc.Napis(okno, "filtrovaniNazevTextBox", nazev);
            Pomoc.Napis(okno, "filtrovaniIcoTextBox", ico);
            Pomoc.Napis(okno, "filtrovaniKrajTextBox", kraj);
            Pomoc.Napis(okno, "filtrovaniObecTextBox", obec);
            Pomoc.Zavolej(okno, "filtrujButton_Click", null, EventArgs.Empty);
            return ZakaznikControl.NajdiZakaznika(nazev, ico, kraj, obec);
        }

        [Fact]
        public void CustomerIsAddedFoundEditedAndExported()
        {
            string nazev = Pomoc.Jmeno("Stavby");
            using (ZakazniciWindow okno = new ZakazniciWindow())
            {
                okno.Show();
                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "pridatZakaznikaButton_Click", null, EventArgs.Empty), f =>
                {
                    Pomoc.Napis(f, "nazevTextBox", nazev);
                    // The IČO typed as text is stored as the number 27082440.
                    Pomoc.Napis(f, "icoTextBox", "27082440");
                    Pomoc.Napis(f, "emailTextBox", "obchod@stavby.example");
                    // A Prague address whose KodCObce, 490237, gives Vinohrady, as checked below.
                    Adresa(f, 19, 3100, 554782, 490237, 12000);
                    Pomoc.Zavri(f, DialogResult.OK);
                });

                // "270824", the start of the IČO, still finds the customer, and "Praha" matches
                // part of the region name.
                ZakaznikAdresa zak = Filtr(okno, nazev, "270824", "Praha", "Praha")[0];
                Assert.Equal(new[] { nazev }, Pomoc.Texty(okno, "zakazniciListView", 1));
                Assert.Equal(27082440, zak.ICO);
                Assert.Equal("Vinohrady", zak.NazCObce);
                // The same name in another region finds nothing, and the list view is disabled.
                Assert.Empty(Filtr(okno, nazev, "", "Jihomoravský", ""));
                Assert.False(Pomoc.Prvek<ListView>(okno, "zakazniciListView").Enabled);

                // The last filter left the list empty, so all customers are listed again before
                // the row is selected.
                Pomoc.Zavolej(okno, "vsichniButton_Click", null, EventArgs.Empty);
                Pomoc.Radek(okno, "zakazniciListView", zak.ZakaznikID);
                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "upravitZakaznikaButton_Click", null, EventArgs.Empty), f =>
                {
                    // The edit dialog opens with the stored postcode already chosen.
                    Assert.Equal(12000, (Pomoc.Prvek<ComboBox>(f, "pscComboBox").SelectedItem as Psc).PSC);
                    Pomoc.Napis(f, "telefonTextBox", "541123456");
                    // Moves the address to Brno. The checks below show that the customer and
                    // address keep their IDs, so the address row is updated in place.
                    Adresa(f, 116, 3702, 582786, 411752, 60200);
                    Pomoc.Zavri(f, DialogResult.OK);
                });
                ZakaznikAdresa upraveny = Filtr(okno, nazev, "", "Jihomoravský", "Brno")[0];
                Assert.Equal(zak.ZakaznikID, upraveny.ZakaznikID);
                Assert.Equal(zak.AdresaID, upraveny.AdresaID);
                Assert.Equal(60200, upraveny.PSC);
                // The phone number typed as text comes back as a number.
                Assert.Equal(541123456, upraveny.Telefon);

                Pomoc.Radek(okno, "zakazniciListView", zak.ZakaznikID);
                // The handler mails the selected customer's address, and Posta waits up to 50 x
                // 100 ms, about five seconds, for the message to be recorded.
                Pomoc.Zavolej(okno, "poslatMailButton_Click", null, EventArgs.Empty);
                Assert.NotNull(Pomoc.Posta("obchod@stavby.example"));
            }

            string soubor = Path.GetTempFileName();
            InputOutputControl.UlozXML(soubor, Database.ZakaznikNajdiXML(nazev, "", "", ""));
            DataSet ds = new DataSet();
            ds.ReadXml(soubor);
            // The export reflects the edit, with Brno as municipality and the IČO read back as an
            // int.
            Assert.Equal("Brno", ds.Tables["Zakaznici"].Rows[0]["NazObce"]);
            Assert.Equal(27082440, ds.Tables["Zakaznici"].Rows[0]["ICO"]);
            File.Delete(soubor);
        }

        [Fact]
        public void ContactPersonIsAddedEditedFoundAndDeleted()
        {
            ZakaznikAdresa zak = Pomoc.NovyZakaznik(Pomoc.Jmeno("Kontakty"), 0);
            // The contact window is built for the new customer, and the searches below pass the
            // same customer ID.
            using (KontaktniOsobyWindow okno = new KontaktniOsobyWindow(zak))
            {
                okno.Show();
                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "pridatKontaktButton_Click", null, EventArgs.Empty), f =>
                {
                    Pomoc.Napis(f, "jmenoTextBox", "Karel");
                    // Pis types the surname key by key, so the text box's length limit applies,
                    // and the full hyphenated surname must still fit.
                    Pomoc.Pis(f, "prijmeniTextBox", "Veselý-Novotný");
                    Pomoc.Napis(f, "poziceTextBox", "nákupčí");
                    Pomoc.Napis(f, "emailTextBox", "karel@kontakt.example");
                    Adresa(f, 132, 3807, 554821, 413721, 70200);
                    Pomoc.Zavri(f, DialogResult.OK);
                });
                // Searching by the start of the surname, "Vese", finds the new contact, whose part
                // of town comes from the picked code.
                KontaktniOsobaAdresa osoba = KontaktniOsobaControl.NajdiKontaktniOsobu("Vese", zak.ZakaznikID)[0];
                Assert.Equal("Moravská Ostrava", osoba.NazCObce);
                Assert.Equal(new[] { "Veselý-Novotný" }, Pomoc.Texty(okno, "kontaktniOsobyListView", 2));

                Pomoc.Radek(okno, "kontaktniOsobyListView", osoba.KontaktniOsobaID);
                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "upravitKontaktButton_Click", null, EventArgs.Empty), f =>
                {
                    Pomoc.Napis(f, "prijmeniTextBox", "Smutný");
                    Pomoc.Zavri(f, DialogResult.OK);
                });
                Pomoc.Napis(okno, "filtrovaniPrijmeniTextBox", "Smut");
                Pomoc.Zavolej(okno, "filtrujButton_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Smutný" }, Pomoc.Texty(okno, "kontaktniOsobyListView", 2));
                // After the rename the old surname no longer matches.
                Assert.Empty(KontaktniOsobaControl.NajdiKontaktniOsobu("Vese", zak.ZakaznikID));

                Pomoc.Radek(okno, "kontaktniOsobyListView", osoba.KontaktniOsobaID);
                Pomoc.Zavolej(okno, "poslatMailButton_Click", null, EventArgs.Empty);
                Assert.NotNull(Pomoc.Posta("karel@kontakt.example"));

                string soubor = Path.GetTempFileName();
                InputOutputControl.UlozXML(soubor, Database.KontaktniOsobaNajdiXML("", zak.ZakaznikID));
                DataSet ds = new DataSet();
                ds.ReadXml(soubor);
                Assert.Equal("Smutný", ds.Tables["Kontaktni_osoby"].Rows[0]["Prijmeni"]);
                File.Delete(soubor);

                // Deleting removes the person and its address row.
                Pomoc.Radek(okno, "kontaktniOsobyListView", osoba.KontaktniOsobaID);
                // Runs through Dialogy.Obsluz, so any dialog that the delete handler opens is
                // dealt with.
                Dialogy.Obsluz(() => Pomoc.Zavolej(okno, "smazKontaktButton_Click", null, EventArgs.Empty));
                Assert.Null(KontaktniOsobaControl.NajdiKontaktniOsobu(osoba.KontaktniOsobaID));
                // The backup's Adresy table is searched for the contact's former address ID and
                // must have no such row.
                Assert.Empty(Database.Zalohovani().Tables["Adresy"].Select("ID_adresa = " + osoba.AdresaID));
                Assert.False(Pomoc.Prvek<ListView>(okno, "kontaktniOsobyListView").Enabled);
            }
        }
    }
}
