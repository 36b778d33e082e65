/*
 * Turns rows from the contact-person queries in Database into KontaktniOsobaAdresa objects and
 * passes changes back to Database. Both lookups read columns by position, 0 to 19, so each query's
 * column order must match: person fields, then address ID, customer ID and the address with its
 * code and name pairs. Adding and saving hand the whole object to Database. Deleting removes the
 * person and then the address.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace CrmSystems
{
    class KontaktniOsobaControl
    {
        public static KontaktniOsobaAdresa[] NajdiKontaktniOsobu(string prijmeni, int idZak)
        {
            DataTable dt = Database.KontaktniOsobaNajdi(prijmeni, idZak);
            // Starts empty and grows by one per row, so no match gives a zero-length array, not
            // null.
            KontaktniOsobaAdresa[] pole = new KontaktniOsobaAdresa[0];
            DataTableReader tbrd = dt.CreateDataReader();
            while (tbrd.Read())
            {
                KontaktniOsobaAdresa temp = new KontaktniOsobaAdresa();
                // Int32.Parse on ToString means a DBNull value, which becomes an empty string, or
                // any non-numeric value in a numeric column throws FormatException and ends the
                // whole search.
                temp.KontaktniOsobaID = Int32.Parse(tbrd.GetValue(0).ToString());
                temp.Jmeno = tbrd.GetValue(1).ToString();
                temp.Prijmeni = tbrd.GetValue(2).ToString();
                temp.Pozice = tbrd.GetValue(3).ToString();
                temp.Poznamka = tbrd.GetValue(4).ToString();
                temp.Email = tbrd.GetValue(5).ToString();
                // Telefon is an int, so a stored number above 2147483647, for example any
                // ten-digit value starting with 3, throws OverflowException.
                temp.Telefon = Int32.Parse(tbrd.GetValue(6).ToString());
                temp.AdresaID = Int32.Parse(tbrd.GetValue(7).ToString());
                temp.ZakaznikID = Int32.Parse(tbrd.GetValue(8).ToString());
                temp.Ulice = tbrd.GetValue(9).ToString();
                temp.CP = Int32.Parse(tbrd.GetValue(10).ToString());
                temp.PSC = Int32.Parse(tbrd.GetValue(11).ToString());
                temp.KodCObce = Int32.Parse(tbrd.GetValue(12).ToString());
                temp.NazCObce = tbrd.GetValue(13).ToString();
                temp.KodObce = Int32.Parse(tbrd.GetValue(14).ToString());
                temp.NazObce = tbrd.GetValue(15).ToString();
                temp.KodOkresu = Int32.Parse(tbrd.GetValue(16).ToString());
                temp.NazOkresu = tbrd.GetValue(17).ToString();
                temp.KodKraje = Int32.Parse(tbrd.GetValue(18).ToString());
                temp.NazKraje = tbrd.GetValue(19).ToString();
                Array.Resize(ref pole, pole.Length + 1);
                pole[pole.Length - 1] = temp;
            }
            tbrd.Close();
            return pole;
        }

        public static KontaktniOsobaAdresa NajdiKontaktniOsobu(int IDcko)
        {
            DataTable dt = Database.KontaktniOsobaNajdi(IDcko);
            DataTableReader tbrd = dt.CreateDataReader();
            // Only the first row is used; when no row matches, the method returns null.
            if (tbrd.Read())
            {
                KontaktniOsobaAdresa vysledek = new KontaktniOsobaAdresa();
                vysledek.KontaktniOsobaID = Int32.Parse(tbrd.GetValue(0).ToString());
                vysledek.Jmeno = tbrd.GetValue(1).ToString();
                vysledek.Prijmeni = tbrd.GetValue(2).ToString();
                vysledek.Pozice = tbrd.GetValue(3).ToString();
                vysledek.Poznamka = tbrd.GetValue(4).ToString();
                vysledek.Email = tbrd.GetValue(5).ToString();
                vysledek.Telefon = Int32.Parse(tbrd.GetValue(6).ToString());
                vysledek.AdresaID = Int32.Parse(tbrd.GetValue(7).ToString());
                vysledek.ZakaznikID = Int32.Parse(tbrd.GetValue(8).ToString());
                vysledek.Ulice = tbrd.GetValue(9).ToString();
                vysledek.CP = Int32.Parse(tbrd.GetValue(10).ToString());
                vysledek.PSC = Int32.Parse(tbrd.GetValue(11).ToString());
                vysledek.KodCObce = Int32.Parse(tbrd.GetValue(12).ToString());
                vysledek.NazCObce = tbrd.GetValue(13).ToString();
                vysledek.KodObce = Int32.Parse(tbrd.GetValue(14).ToString());
                vysledek.NazObce = tbrd.GetValue(15).ToString();
                vysledek.KodOkresu = Int32.Parse(tbrd.GetValue(16).ToString());
                vysledek.NazOkresu = tbrd.GetValue(17).ToString();
                vysledek.KodKraje = Int32.Parse(tbrd.GetValue(18).ToString());
                vysledek.NazKraje = tbrd.GetValue(19).ToString();              
                // The reader is closed on both branches before returning.
                tbrd.Close();
                return vysledek;
            }
            else
            {
                tbrd.Close();
                return null;
            }
        }

        public static void PridejKontaktniOsobu(KontaktniOsobaAdresa konOsoba)
        {
            Database.KontaktniOsobaPridej(konOsoba);
        }

        public static void UlozKontaktniOsobu(KontaktniOsobaAdresa konOsoba)
        {
            Database.KontaktniOsobaUloz(konOsoba);
        }

        public static void SmazKontaktniOsobu(KontaktniOsobaAdresa konOsoba)
        {
            // Both IDs come from the passed object, so its AdresaID must be filled in as well as
            // KontaktniOsobaID.
            Database.KontaktniOsobaSmaz(konOsoba.KontaktniOsobaID);
            Database.AdresaSmaz(konOsoba.AdresaID);
        }
    }
}
