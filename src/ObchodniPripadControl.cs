/*
 * Loads business opportunities (ObchodniPripad), their products and their states from Database
 * into objects, and passes inserts and saves through to Database. The filtered search turns each
 * of its three IDs into a string, with 0 meaning "any". Each opportunity row triggers an extra
 * PrilezitostZjistiHodnotu query for its value, and each product row triggers a
 * ProduktControl.NajdiProdukt call. One search therefore costs one query plus one more per row.
 * Adding an opportunity inserts the opportunity first, because its new ID is needed before the
 * products can be stored.
 */
using System;
using System.Data;

namespace CrmSystems
{
    class ObchodniPripadControl
    {
        /// <summary>
        /// Metoda vyhledávající obchodní příležitost v databázi prostřednictvím zaměstnance/stavu příležitosti/zákazníka
        /// </summary>
        /// <param name="idZam">ID zaměstnance - 0 pokud nehledám podle zaměstnance</param>
        /// <param name="idStav">ID stavu příležtosti - 0 pokud nehledám podle stavu</param>
        /// <param name="idZak">ID zákazníka - 0 pokud nehledám podle zákazníka</param>
        /// <returns>Pole nalezených příležitostí</returns>
        public static ObchodniPripad[] NajdiObchodniPripad(int idZam, int idStav, int idZak)
        {
            string strIdZam;
            // A zero ID is replaced by "%" so that criterion is not restricted. For example, (5,
            // 0, 0) sends "5", "%", "%", which searches by employee only.
            if (idZam == 0) strIdZam = "%"; else strIdZam = idZam.ToString();

            string strIdStav;
            if (idStav == 0) strIdStav = "%"; else strIdStav = idStav.ToString();

            string strIdZak;
            if (idZak == 0) strIdZak = "%"; else strIdZak = idZak.ToString();

            DataTable dt = Database.PrilezitostNajdi(strIdZam, strIdStav, strIdZak);
            ObchodniPripad[] nalezenePripady = new ObchodniPripad[0];

            DataTableReader dr = dt.CreateDataReader();

            while (dr.Read())
            {
                ObchodniPripad pripad = new ObchodniPripad();
                pripad.ObchodniPripadID = int.Parse(dr.GetValue(0).ToString());
                DateTime datumVlozeni;
                // The TryParse result is ignored. If parsing fails, for instance on DBNull (whose
                // text is ""), the value stays DateTime.MinValue, whose year is 1.
                DateTime.TryParse(dr.GetValue(1).ToString(), out datumVlozeni);
                pripad.DatumVlozeni = datumVlozeni;
                DateTime datumPodpisu;
                DateTime.TryParse(dr.GetValue(2).ToString(), out datumPodpisu);
                // A missing or unparsable signing date (year 1) is replaced by 1 January 1900. The
                // insertion date gets no such replacement and can stay at year 1.
                if (datumPodpisu.Year == 1) datumPodpisu = new DateTime(1900, 1, 1);
                pripad.DatumPodpisu = datumPodpisu;
                pripad.Poznamka = dr.GetValue(3).ToString();
                pripad.ZamestnanecID = int.Parse(dr.GetValue(4).ToString());
                pripad.ZamestnanecName = dr.GetValue(5).ToString();
                pripad.ZakaznikID = int.Parse(dr.GetValue(6).ToString());
                pripad.ZakaznikName = dr.GetValue(7).ToString();
                pripad.StavID = int.Parse(dr.GetValue(8).ToString());
                pripad.StavText = dr.GetValue(9).ToString();

                // The value is not in the row. It is fetched by a separate query for every
                // opportunity found.
                pripad.Hodnota = Database.PrilezitostZjistiHodnotu(pripad.ObchodniPripadID);

                // Grows the result by one per row, keeping the table's order; no rows gives an
                // empty array.
                Array.Resize<ObchodniPripad>(ref nalezenePripady, nalezenePripady.Length + 1);
                nalezenePripady[nalezenePripady.Length - 1] = pripad;

            }
            dr.Close();

            return nalezenePripady;
        }

        /// <summary>
        /// Metoda vyhledávající obchodní příležitost v databázi prostřednictvím jejího ID
        /// </summary>
        /// <param name="IDcko">ID hledané příležitosti</param>
        /// <returns>ObchodniPripad objekt</returns>
        public static ObchodniPripad NajdiObchodniPripad(int IDcko)
        {
            // Same column mapping as the filtered search, but only the first row is used and null
            // is returned when nothing matches.
            DataTable dt = Database.PrilezitostNajdi(IDcko);

            DataTableReader dr = dt.CreateDataReader();

            if (dr.Read())
            {
                ObchodniPripad pripad = new ObchodniPripad();
                pripad.ObchodniPripadID = int.Parse(dr.GetValue(0).ToString());
                DateTime datumVlozeni;
                DateTime.TryParse(dr.GetValue(1).ToString(), out datumVlozeni);
                pripad.DatumVlozeni = datumVlozeni;
                DateTime datumPodpisu;
                DateTime.TryParse(dr.GetValue(2).ToString(), out datumPodpisu);
                // Same year-1 substitution as in the filtered search, so both paths report an
                // unsigned date the same way.
                if (datumPodpisu.Year == 1) datumPodpisu = new DateTime(1900, 1, 1);
                pripad.DatumPodpisu = datumPodpisu;
                pripad.Poznamka = dr.GetValue(3).ToString();
                pripad.ZamestnanecID = int.Parse(dr.GetValue(4).ToString());
                pripad.ZamestnanecName = dr.GetValue(5).ToString();
                pripad.ZakaznikID = int.Parse(dr.GetValue(6).ToString());
                pripad.ZakaznikName = dr.GetValue(7).ToString();
                pripad.StavID = int.Parse(dr.GetValue(8).ToString());
                pripad.StavText = dr.GetValue(9).ToString();

                pripad.Hodnota = Database.PrilezitostZjistiHodnotu(pripad.ObchodniPripadID);

                dr.Close();

                return pripad;
            }
            else
            {
                dr.Close();
                return null;
            }
        }

        /// <summary>
        /// Metoda vyhledávající produkty u obchodních příležitostí
        /// </summary>
        /// <param name="IDcko">ID obchodní příležitosti</param>
        /// <returns>Pole ProduktPrilezitost</returns>
        public static ProduktPrilezitost[] NajdiObchodniPripadProdukty(int IDcko)
        {
            DataTable dt = Database.ProduktPrilezitostNajdi(IDcko);
            ProduktPrilezitost[] nalezene = new ProduktPrilezitost[0];

            DataTableReader dr = dt.CreateDataReader();

            while (dr.Read())
            {
                ProduktPrilezitost produktPrilezitost = new ProduktPrilezitost();
                // Column 0 holds the product ID, which is resolved into a full Produkt object by a
                // separate lookup for each row.
                produktPrilezitost.Produkt = ProduktControl.NajdiProdukt(int.Parse(dr.GetValue(0).ToString()));
                produktPrilezitost.PrilezitostID = int.Parse(dr.GetValue(1).ToString());
                produktPrilezitost.Mnozstvi = int.Parse(dr.GetValue(2).ToString());

                Array.Resize<ProduktPrilezitost>(ref nalezene, nalezene.Length + 1);
                nalezene[nalezene.Length - 1] = produktPrilezitost;
            }
            dr.Close();

            return nalezene;
        }

        /// <summary>
        /// Metoda přidávající obchodní příležitost
        /// </summary>
        /// <param name="obchPrip">Objekt obchodního případu</param>
        /// <param name="prods">Pole ProduktPrilezitost, které se budou ukládat k příležitosti</param>
        public static void PridejObchodniPripad(ObchodniPripad obchPrip, ProduktPrilezitost[] prods)
        {
            // The ID returned by the insert is written into each product link before that link is
            // inserted, so the order of these steps matters. If prods is null, the opportunity is
            // already stored when the foreach throws; an empty array stores only the opportunity.
            int newPrilezitostID = Database.PrilezitostPridej(obchPrip);

            foreach (ProduktPrilezitost pp in prods)
            {
                pp.PrilezitostID = newPrilezitostID;
                Database.ProduktPrilezitostPridej(pp);
            }
        }

        /// <summary>
        /// Metoda uložení provedených změn u obchodní příležitosti
        /// </summary>
        /// <param name="obchPrip">Objekt obchodního případu</param>
        public static void UlozObchodniPripad(ObchodniPripad obchPrip)
        {
            // Passes the whole object to Database; the shown code does not check which fields
            // changed.
            Database.PrilezitostUloz(obchPrip);
        }

        /// <summary>
        /// Metoda vyhledávající všechny uložené stavy obchodních případů
        /// </summary>
        /// <returns>Pole Stavu</returns>
        public static Stav[] NajdiStavy()
        {
            // Columns are read as state ID and name; an empty table gives an empty array.
            DataTable dt = Database.StavyNajdiVsechny();
            Stav[] stavy = new Stav[0];

            DataTableReader dr = dt.CreateDataReader();

            while (dr.Read())
            {
                Stav stav = new Stav();
                stav.StavID = int.Parse(dr.GetValue(0).ToString());
                stav.Nazev = dr.GetValue(1).ToString();

                Array.Resize<Stav>(ref stavy, stavy.Length + 1);
                stavy[stavy.Length - 1] = stav;

            }
            dr.Close();

            return stavy;
        }

        /// <summary>
        /// Metoda hledající stav obchodních případů v databázi
        /// </summary>
        /// <param name="IDcko">ID hledaného stavu</param>
        /// <returns>Hledaný stav</returns>
        public static Stav NajdiStav(int IDcko)
        {
            // Returns null when no state has this ID; the reader is closed on both branches.
            DataTable dt = Database.StavNajdi(IDcko);

            DataTableReader dr = dt.CreateDataReader();

            if (dr.Read())
            {
                Stav stav = new Stav();
                stav.StavID = int.Parse(dr.GetValue(0).ToString());
                stav.Nazev = dr.GetValue(1).ToString();

                dr.Close();

                return stav;
            }
            else
            {
                dr.Close();
                return null;
            }
        }
    }
}
