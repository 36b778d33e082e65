/*
 * Maps product rows from Database into Produkt objects and hands edited products back.
 * NajdiVsechnyProdukty and NajdiProdukty both use the string overload of Database.ProduktNajdi and
 * read the same column layout. NajdiProdukt uses the int overload and keeps only the first row.
 * The save and add methods rewrite Cena as text before calling Database.
 */
using System;
using System.Data;

namespace CrmSystems
{
    class ProduktControl
    {
        public static Produkt[] NajdiVsechnyProdukty()
        {
            // This makes the same call as NajdiProdukty, with an empty string as the name
            // argument.
            DataTable result = Database.ProduktNajdi("");

            Produkt[] produkty = new Produkt[0];

            DataTableReader dataReader = result.CreateDataReader();

            while (dataReader.Read())
            {
                Produkt produkt = new Produkt();
                
                // Columns map by position: 0 ProduktID, 1 Nazev, 2 Cena, 3 DodaniDny, 4 Popis, so
                // the query's column order must match. A cell that int.Parse or float.Parse
                // rejects throws.
                produkt.ProduktID = int.Parse(dataReader.GetValue(0).ToString());
                produkt.Nazev = dataReader.GetValue(1).ToString();
                produkt.Cena = float.Parse(dataReader.GetValue(2).ToString());
                produkt.DodaniDny = int.Parse(dataReader.GetValue(3).ToString());
                produkt.Popis = dataReader.GetValue(4).ToString();

                // The array grows by one per row, so its Length equals the rows read so far, and
                // no rows gives a zero-length array.
                Array.Resize(ref produkty, produkty.Length + 1);
                produkty[produkty.Length - 1] = produkt;
            }
            dataReader.Close();

            return produkty;
        }

        #region najití produktu(ů)
        public static Produkt[] NajdiProdukty(String nazev)
        {
            DataTable result = Database.ProduktNajdi(nazev);

            Produkt[] produkty = new Produkt[0];

            DataTableReader dataReader = result.CreateDataReader();

            while (dataReader.Read())
            {
                Produkt produkt = new Produkt();

                produkt.ProduktID = int.Parse(dataReader.GetValue(0).ToString());
                produkt.Nazev = dataReader.GetValue(1).ToString();
                produkt.Cena = float.Parse(dataReader.GetValue(2).ToString());
                produkt.DodaniDny = int.Parse(dataReader.GetValue(3).ToString());
                produkt.Popis = dataReader.GetValue(4).ToString();
                
                Array.Resize(ref produkty, produkty.Length + 1);
                produkty[produkty.Length - 1] = produkt;
            }
            dataReader.Close();

            return produkty;
        }

        public static Produkt NajdiProdukt(int IDcko)
        {
            DataTable result = Database.ProduktNajdi(IDcko);

            DataTableReader dataReader = result.CreateDataReader();

            // Only the first row is read and any further rows are ignored; when there is no row,
            // the method returns null.
            if (dataReader.Read())
            {
                Produkt produkt = new Produkt();

                produkt.ProduktID = int.Parse(dataReader.GetValue(0).ToString());
                produkt.Nazev = dataReader.GetValue(1).ToString();
                produkt.Cena = float.Parse(dataReader.GetValue(2).ToString());
                produkt.DodaniDny = int.Parse(dataReader.GetValue(3).ToString());
                produkt.Popis = dataReader.GetValue(4).ToString();
                
                dataReader.Close();

                return produkt;
            }
            else
            {
                dataReader.Close();
                return null;
            }
        }
        #endregion

        #region uložení a přidání produktu
        public static void UlozProdukt(Produkt prod)
        {
            // float.ToString follows the current culture, so in a comma-decimal culture 12.5
            // prints as "12,5". The Replace turns it back into "12.5" before Database receives it.
            string cena = prod.Cena.ToString();
            cena = cena.Replace(",", ".");

            Database.ProduktUloz(prod, cena);
        }

        public static void PridejProdukt(Produkt prod)
        {
            string cena = prod.Cena.ToString();
            cena = cena.Replace(",", ".");

            Database.ProduktPridej(prod, cena);
        }
        #endregion
    }
}
