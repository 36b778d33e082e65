/*
 * Handles employees and roles on top of Database. Login hashes the password with MD5 and looks the
 * user up by name and hash. Searches turn DataTable rows into Zamestnanec or Role objects, and
 * saves pass objects straight through. Columns are read by position, and the layouts differ: the
 * login and ID lookups have the password at column 2, while the list and search queries omit it,
 * so their later columns sit one lower. Only Prihlaseni reads Foto.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using System.Security.Principal;

namespace CrmSystems
{  
    class ZamestnanecControl
    {
        /// <summary>
        /// Returns the lowercase hex form of the 16-byte MD5 of the UTF-8 bytes, always 32
        /// characters. Prihlaseni sends this form to the query, so stored passwords must be hashed
        /// the same way.
        /// </summary>
        public static string HashMD5(string heslo)
        {
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                byte[] data = System.Text.Encoding.UTF8.GetBytes(heslo);
                data = md5.ComputeHash(data);
                String hash = "";
                for (int i = 0; i < data.Length; i++)
                {
                    // The x2 format gives two digits per byte with a leading zero, so byte 10
                    // becomes 0a rather than a, which keeps the length fixed.
                    hash += data[i].ToString("x2").ToLower();
                }
                return hash;
            }
        }

        public static void ZmenHeslo(int ID, string hesloHash)
        {
            Database.ZamestnanecZmenHeslo(ID, hesloHash);
        }

        public static Zamestnanec Prihlaseni(string jmeno, string heslo)
        {
            // Only the hash, never the typed password, reaches the query.
            string hesloHash = HashMD5(heslo);

            DataTable dt = Database.ZamestnanecPrihlaseni(jmeno,hesloHash);
            DataTableReader tbrd = dt.CreateDataReader();
            // A matching row means success; no row returns null, which callers treat as a failed
            // login.
            if (tbrd.Read())
            {
                Zamestnanec vysledek = new Zamestnanec();
                vysledek.ZamestnanecID = Int32.Parse(tbrd.GetValue(0).ToString());
                vysledek.Login = tbrd.GetValue(1).ToString();
                // Password receives the stored hash from column 2, not the typed text.
                vysledek.Password = tbrd.GetValue(2).ToString();
                vysledek.Jmeno = tbrd.GetValue(3).ToString();
                vysledek.Prijmeni = tbrd.GetValue(4).ToString();
                vysledek.Email = tbrd.GetValue(5).ToString();
                vysledek.Telefon = Int32.Parse(tbrd.GetValue(6).ToString());
                // Foto is read at column 7 and RoleID at 8; the ID lookup below has RoleID at 7
                // and leaves Foto unset.
                vysledek.Foto = tbrd.GetValue(7).ToString();
                vysledek.RoleID = Int32.Parse(tbrd.GetValue(8).ToString());
                tbrd.Close();
                return vysledek;
            }
            else
            {
                tbrd.Close();
                return null;
            }
        }

        public static Zamestnanec[] NajdiVsechnyZamestnance()
        {
            DataTable dt = Database.ZamestnanecNajdiVsechny();
            // No rows gives a zero-length array rather than null.
            Zamestnanec[] pole = new Zamestnanec[0];
            DataTableReader tbrd = dt.CreateDataReader();
            while (tbrd.Read())
            {
                Zamestnanec temp = new Zamestnanec();
                temp.ZamestnanecID = Int32.Parse(tbrd.GetValue(0).ToString());
                temp.Login = tbrd.GetValue(1).ToString();
                // This query has no password column, so Jmeno is at 2 and RoleID at 6, one less
                // than in Prihlaseni.
                temp.Jmeno = tbrd.GetValue(2).ToString();
                temp.Prijmeni = tbrd.GetValue(3).ToString();
                temp.Email = tbrd.GetValue(4).ToString();
                temp.Telefon = Int32.Parse(tbrd.GetValue(5).ToString());
                temp.RoleID = Int32.Parse(tbrd.GetValue(6).ToString());
                Array.Resize(ref pole, pole.Length + 1);
                pole[pole.Length - 1] = temp;
            }
            tbrd.Close();
            return pole;
        }

        
        public static Zamestnanec[] NajdiZamestnance(string login, string prijmeni)
        {
            // Both filters go to Database unchanged; JeZamestnanec reuses this same query with an
            // empty surname.
            DataTable dt = Database.ZamestnanecNajdi(login,prijmeni);
            Zamestnanec[] pole = new Zamestnanec[0];
            DataTableReader tbrd = dt.CreateDataReader();
            while (tbrd.Read())
            {
                Zamestnanec temp = new Zamestnanec();
                temp.ZamestnanecID = Int32.Parse(tbrd.GetValue(0).ToString());
                temp.Login = tbrd.GetValue(1).ToString();
                temp.Jmeno = tbrd.GetValue(2).ToString();
                temp.Prijmeni = tbrd.GetValue(3).ToString();
                temp.Email = tbrd.GetValue(4).ToString();
                temp.Telefon = Int32.Parse(tbrd.GetValue(5).ToString());
                temp.RoleID = Int32.Parse(tbrd.GetValue(6).ToString());
                Array.Resize(ref pole, pole.Length + 1);
                pole[pole.Length - 1] = temp;
            }
            tbrd.Close();
            return pole;
        }

        // najde zaměstnance podle ID
        public static Zamestnanec NajdiZamestnance(int IDcko)
        {
            DataTable dt = Database.ZamestnanecNajdi(IDcko);
            DataTableReader tbrd = dt.CreateDataReader();
            if (tbrd.Read())
            {
                Zamestnanec vysledek = new Zamestnanec();
                vysledek.ZamestnanecID = Int32.Parse(tbrd.GetValue(0).ToString());
                vysledek.Login = tbrd.GetValue(1).ToString();
                // Password is filled here too, so the object handed to UlozZamestnance still
                // carries the stored hash.
                vysledek.Password = tbrd.GetValue(2).ToString();
                vysledek.Jmeno = tbrd.GetValue(3).ToString();
                vysledek.Prijmeni = tbrd.GetValue(4).ToString();
                vysledek.Email = tbrd.GetValue(5).ToString();
                vysledek.Telefon = Int32.Parse(tbrd.GetValue(6).ToString());
                vysledek.RoleID = Int32.Parse(tbrd.GetValue(7).ToString());
                tbrd.Close();
                return vysledek;
            }
            else
            {
                tbrd.Close();
                return null;
            }
        }


        public static void UlozZamestnance(Zamestnanec zam)
        {
            Database.ZamestnanecUloz(zam);            
        }

        public static void PridejZamestnance(Zamestnanec zam)
        {
            Database.ZamestnanecPridej(zam);
        }

        /// <summary>
        /// Metoda vrací true pokud zadaný login existuje v databázi.
        /// </summary>
        public static bool JeZamestnanec(string login)
        {
            // An empty surname is passed, so the result depends on how Database matches each
            // filter; any returned row counts as an existing login.
            DataTable dt = Database.ZamestnanecNajdi(login, "");
            DataTableReader tbrd = dt.CreateDataReader();
            if (tbrd.Read())
            {
                tbrd.Close();
                return true;           
            }
            else
            {
                tbrd.Close();
                return false;
            }
        }

        // najde všechny role
        public static Role[] NajdiVsechnyRole()
        {
            DataTable dt = Database.RoleNajdiVsechny();
            Role[] pole = new Role[0];
            DataTableReader tbrd = dt.CreateDataReader();
            // Each row becomes one Role from columns 0 and 1; no rows gives a zero-length array.
            while (tbrd.Read())
            {
                Role temp = new Role();
                temp.RoleID = Int32.Parse(tbrd.GetValue(0).ToString());
                temp.Nazev = tbrd.GetValue(1).ToString();
                Array.Resize(ref pole, pole.Length + 1);
                pole[pole.Length - 1] = temp;
            }
            tbrd.Close();
            return pole;
        }

        // najde roli
        public static Role NajdiRoli(int IDcko)
        {
            DataTable dt = Database.RoleNajdi(IDcko);
            DataTableReader tbrd = dt.CreateDataReader();
            // Only the first row is used; a missing ID returns null.
            if (tbrd.Read())
            {
                Role vysledek = new Role();
                vysledek.RoleID = Int32.Parse(tbrd.GetValue(0).ToString());
                vysledek.Nazev = tbrd.GetValue(1).ToString();
                tbrd.Close();
                return vysledek;
            }
            else
            {
                tbrd.Close();
                return null;
            }
        }
    }
}
