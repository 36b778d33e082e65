/*
 * Turns customer rows from Database into ZakaznikAdresa objects carrying customer and address
 * fields, from ZakaznikID and Nazev through KodKraje and NazKraje. It also passes new or edited
 * objects back to Database. The four-string overload returns every returned row as an array, and
 * the int overload returns the first row or null. Both depend on the same eighteen-column layout.
 */
using System;
using System.Data;

namespace CrmSystems
{
    class ZakaznikControl
    {
        #region vyhledání zákazníka(ů)
        /// <summary>
        /// The four strings go to Database.ZakaznikNajdi unchanged; nothing here checks them for
        /// null or trims them.
        /// </summary>
        public static ZakaznikAdresa[] NajdiZakaznika(String nazev, String ico, String kraj, String obec)
        {
            DataTable result = Database.ZakaznikNajdi(nazev, ico, kraj, obec);

            ZakaznikAdresa[] zakazniciAdresa = new ZakaznikAdresa[0];
            
            DataTableReader dataReader = result.CreateDataReader();

            while (dataReader.Read())
            {
                ZakaznikAdresa zakAdresa = new ZakaznikAdresa();
                
                // Columns are read by fixed position 0 to 17, so the query must return them in
                // exactly this order; inserting a column shifts every later index.
                zakAdresa.ZakaznikID = int.Parse(dataReader.GetValue(0).ToString());
                zakAdresa.Nazev = dataReader.GetValue(1).ToString();
                // ICO, Telefon, CP, PSC and the codes go through int.Parse. A NULL cell or one
                // with spaces, such as "123 456 789", throws FormatException, and a value above
                // 2147483647 throws OverflowException.
                zakAdresa.ICO = int.Parse(dataReader.GetValue(2).ToString());
                zakAdresa.Poznamka = dataReader.GetValue(3).ToString();
                zakAdresa.Email = dataReader.GetValue(4).ToString();
                zakAdresa.Telefon = int.Parse(dataReader.GetValue(5).ToString());
                zakAdresa.AdresaID = int.Parse(dataReader.GetValue(6).ToString());
                zakAdresa.Ulice = dataReader.GetValue(7).ToString();
                zakAdresa.CP = int.Parse(dataReader.GetValue(8).ToString());
                zakAdresa.PSC = int.Parse(dataReader.GetValue(9).ToString());
                zakAdresa.KodCObce = int.Parse(dataReader.GetValue(10).ToString());
                zakAdresa.NazCObce = dataReader.GetValue(11).ToString();
                zakAdresa.KodObce = int.Parse(dataReader.GetValue(12).ToString());
                zakAdresa.NazObce = dataReader.GetValue(13).ToString();
                zakAdresa.KodOkresu = int.Parse(dataReader.GetValue(14).ToString());
                zakAdresa.NazOkresu = dataReader.GetValue(15).ToString();
                zakAdresa.KodKraje = int.Parse(dataReader.GetValue(16).ToString());
                zakAdresa.NazKraje = dataReader.GetValue(17).ToString();

                // Growing by one per row keeps Length equal to the rows read, so an empty result
                // gives a zero-length array, not null.
                Array.Resize(ref zakazniciAdresa, zakazniciAdresa.Length + 1);
                zakazniciAdresa[zakazniciAdresa.Length - 1] = zakAdresa;

            }
            dataReader.Close();

            return zakazniciAdresa;
        }

        public static ZakaznikAdresa NajdiZakaznika(int IDcko)
        {
            DataTable result = Database.ZakaznikNajdi(IDcko);

            DataTableReader dataReader = result.CreateDataReader();

            // Only the first row is used; if there is none, the reader is closed and null is
            // returned.
            if (dataReader.Read())
            {
                ZakaznikAdresa zakAdresa = new ZakaznikAdresa();

                zakAdresa.ZakaznikID = int.Parse(dataReader.GetValue(0).ToString());
                zakAdresa.Nazev = dataReader.GetValue(1).ToString();
                zakAdresa.ICO = int.Parse(dataReader.GetValue(2).ToString());
                zakAdresa.Poznamka = dataReader.GetValue(3).ToString();
                zakAdresa.Email = dataReader.GetValue(4).ToString();
                zakAdresa.Telefon = int.Parse(dataReader.GetValue(5).ToString());
                zakAdresa.AdresaID = int.Parse(dataReader.GetValue(6).ToString());
                zakAdresa.Ulice = dataReader.GetValue(7).ToString();
                zakAdresa.CP = int.Parse(dataReader.GetValue(8).ToString());
                zakAdresa.PSC = int.Parse(dataReader.GetValue(9).ToString());
                zakAdresa.KodCObce = int.Parse(dataReader.GetValue(10).ToString());
                zakAdresa.NazCObce = dataReader.GetValue(11).ToString();
                zakAdresa.KodObce = int.Parse(dataReader.GetValue(12).ToString());
                zakAdresa.NazObce = dataReader.GetValue(13).ToString();
                zakAdresa.KodOkresu = int.Parse(dataReader.GetValue(14).ToString());
                zakAdresa.NazOkresu = dataReader.GetValue(15).ToString();
                zakAdresa.KodKraje = int.Parse(dataReader.GetValue(16).ToString());
                zakAdresa.NazKraje = dataReader.GetValue(17).ToString();

                dataReader.Close();

                return zakAdresa;
            }
            else
            {
                dataReader.Close();
                return null;
            }
        }
        #endregion

        #region přidání/uložení zákazníka
        /// <summary>
        /// Add and save hand the whole ZakaznikAdresa to Database unchanged; unlike ProduktControl,
        /// no field is converted here first.
        /// </summary>
        public static void PridejZakaznika(ZakaznikAdresa zak)
        {
            Database.ZakaznikPridej(zak);
        }

        public static void UlozZakaznika(ZakaznikAdresa zak)
        {
            Database.ZakaznikUloz(zak);
        }
        #endregion
    }
}
