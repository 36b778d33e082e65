/*
 * Tests the reporting and marketing windows and the backup. It checks the case counts per state
 * for one employee or for all, and the value sold per product and region. It also checks a backup
 * DataSet that holds every table and survives a round trip through XML. The helpers pick combo box
 * items, run the window's show button and read the rows back as "name: number" strings for
 * comparison.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CrmSystems.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Builds one product line of a case in the form that Pomoc.NovyPripad takes for its
        /// products.
        /// </summary>
        static ProduktPrilezitost Kusy(Produkt p, int mnozstvi)
        {
            ProduktPrilezitost pp = new ProduktPrilezitost();
            pp.Produkt = p;
            pp.Mnozstvi = mnozstvi;
            return pp;
        }

        static string[] Report(FceReportingWindow okno, int zamestnanec)
        {
            Pomoc.Vyber<Zamestnanec>(okno, "zamestnanecComboBox", z => z.ZamestnanecID == zamestnanec);
            Pomoc.Zavolej(okno, "zobrazitButton_Click", null, EventArgs.Empty);
            string[] stavy = Pomoc.Texty(okno, "reportingListView", 0);
            string[] pocty = Pomoc.Texty(okno, "reportingListView", 1);
            // Matches each state name with the count in its row through IndexOf, which finds the
            // right row as long as no state name appears twice.
            return Array.ConvertAll(stavy, s => s + ": " + pocty[Array.IndexOf(stavy, s)]);
        }

        [Fact]
        public void CasesAreCountedPerStateForOneEmployeeOrAll()
        {
            Zakaznik zak = Pomoc.NovyZakaznik(Pomoc.Jmeno("Report"), 0);
            // Two new salespeople give per-employee counts that cases from earlier runs cannot
            // change.
            int prvni = Pomoc.NovyZamestnanec(3, "heslo123").ZamestnanecID, druhy = Pomoc.NovyZamestnanec(3, "heslo123").ZamestnanecID;
            foreach (int stav in new[] { 2, 2, 4 })
                Pomoc.NovyPripad(prvni, zak, stav);
            Pomoc.NovyPripad(druhy, zak, 1);

            using (FceReportingWindow okno = new FceReportingWindow())
            {
                okno.Show();
                // The first employee has two cases in state 2 and one in state 4, so only those
                // two states are listed. States without cases do not appear.
                Assert.Equal(new[] { "čeká na podpis: 2", "uzavřen - vyhrán: 1" }, Report(okno, prvni));
                Assert.Equal(new[] { "stornován: 1" }, Report(okno, druhy));

                // With 0 the report covers every employee. Each count must match
                // NajdiObchodniPripad called with 0 for employee and customer and filtered only by
                // the state.
                string[] vsichni = Report(okno, 0);
                foreach (Stav s in ObchodniPripadControl.NajdiStavy())
                {
                    int pocet = ObchodniPripadControl.NajdiObchodniPripad(0, s.StavID, 0).Length;
                    if (pocet > 0)
                        Assert.Contains(s.Nazev + ": " + pocet, vsichni);
                }
                // A state without cases gets no row at all rather than a row with a zero count.
                Assert.True(Array.IndexOf(vsichni, "stornován: 0") < 0);
            }
        }

        static string[] Trh(FceMarketingWindow okno, Produkt produkt, int kraj)
        {
            Pomoc.Vyber<Produkt>(okno, "produktComboBox", p => p.ProduktID == produkt.ProduktID);
            Pomoc.Vyber<Kraj>(okno, "krajComboBox", k => k.KodKraje == kraj);
            Pomoc.Zavolej(okno, "zobrazitButton_Click", null, EventArgs.Empty);
            string[] kraje = Pomoc.Texty(okno, "marketingListView", 1);
            string[] hodnoty = Pomoc.Texty(okno, "marketingListView", 2);
            string[] radky = new string[kraje.Length];
            for (int i = 0; i < radky.Length; i++)
                radky[i] = kraje[i] + ": " + hodnoty[i];
            // The rows are sorted, so the comparison does not depend on the order in which the
            // window lists regions.
            Array.Sort(radky);
            return radky;
        }

        [Fact]
        public void ValueSoldIsSummedPerProductAndRegionForClosedCases()
        {
            Zakaznik praha = Pomoc.NovyZakaznik(Pomoc.Jmeno("Praha"), 0);
            // The second customer gets the Brno postcode and KodCObce, which places it in
            // Jihomoravský kraj. The first customer keeps the default address in Prague.
            Zakaznik brno = Pomoc.NovyZakaznik(Pomoc.Jmeno("Brno"), 0, 60200, 411752);
            Produkt p1 = Pomoc.NovyProdukt(100), p2 = Pomoc.NovyProdukt(30.5f);
            Pomoc.NovyPripad(1, praha, 4, Kusy(p1, 2), Kusy(p2, 1));
            Pomoc.NovyPripad(1, brno, 3, Kusy(p1, 1));
            Pomoc.NovyPripad(1, brno, 2, Kusy(p1, 5));
            Pomoc.NovyPripad(1, praha, 1, Kusy(p2, 10));

            using (FceMarketingWindow okno = new FceMarketingWindow())
            {
                okno.Show();
                // Only cases in states 3 and 4 count. For p1 that is 2 x 100 = 200 in the Prague
                // case (state 4) and 1 x 100 = 100 in the Brno case (state 3). The 5 pieces in the
                // state 2 case are left out. Region 0 covers all regions.
                Assert.Equal(new[] { "Hlavní město Praha: 200", "Jihomoravský kraj: 100" }, Trh(okno, p1, 0));
                // Region code 116 narrows the result to Jihomoravský kraj.
                Assert.Equal(new[] { "Jihomoravský kraj: 100" }, Trh(okno, p1, 116));
                // The 10 pieces of p2 belong to a state 1 case and are not counted, which leaves 1
                // x 30.5.
                Assert.Equal(new[] { "Hlavní město Praha: " + 30.5f }, Trh(okno, p2, 0));
                // p2 has no sales in region 132. The list then holds one row with empty region and
                // value columns and is disabled.
                Assert.Equal(new[] { ": " }, Trh(okno, p2, 132));
                Assert.False(Pomoc.Prvek<ListView>(okno, "marketingListView").Enabled);
            }
        }

        [Fact]
        public void BackupHoldsEveryTable()
        {
            DataSet zaloha = Database.Zalohovani();
            // The backup must hold exactly these 17 tables, since the count is checked as well as
            // each name.
            string[] tabulky = { "Role", "Zamestnanci", "Produkty", "Kraje", "Okresy", "Obce", "CObce", "PSC", "Adresy", "Zakaznici",
                "Kontaktni_osoby", "Prilezitosti", "Produkty_prilezitosti", "Stavy", "Aktivity", "Aktivity_typy", "Upominky" };
            Assert.Equal(tabulky.Length, zaloha.Tables.Count);
            foreach (string t in tabulky)
                Assert.True(zaloha.Tables.Contains(t), t);
            // Stavy holds the four states, with IDs 1 to 4, that the tests use throughout.
            Assert.Equal(4, zaloha.Tables["Stavy"].Rows.Count);

            string soubor = Path.GetTempFileName();
            InputOutputControl.UlozXML(soubor, zaloha);
            DataSet nacteno = new DataSet();
            nacteno.ReadXml(soubor);
            // The first employee row is the admin account, and its ID column reads back as int, so
            // the saved XML carries its schema.
            Assert.Equal("admin", nacteno.Tables["Zamestnanci"].Rows[0]["Login"]);
            Assert.Equal(typeof(int), nacteno.Tables["Zamestnanci"].Columns["ID_zamestnanec"].DataType);
            File.Delete(soubor);
        }
    }
}
