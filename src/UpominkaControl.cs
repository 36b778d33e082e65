/*
 * Reads Upominka rows through Database and forwards add, save and delete calls unchanged. Both
 * readers map columns 0 to 3 onto UpominkaID, Datum, Predmet and ZamestnanecID. NajdiUpominky
 * returns an array for a time window, and NajdiUpominku returns a single object or null.
 */
using System;
using System.Data;

namespace CrmSystems
{
    class UpominkaControl
    {
        #region najití upomínky(ek)
        public static Upominka[] NajdiUpominky(int zamestnanec, DateTime denOd)
        {
            DataTable upominky;

            // The window ends 23:59:59 after denOd. Starting from midnight it ends at 23:59:59 the
            // same day, but starting from 08:00 it ends at 07:59:59 the next day.
            DateTime denDo = denOd.AddHours(23);
            denDo = denDo.AddMinutes(59);
            denDo = denDo.AddSeconds(59);

            upominky = Database.UpominkyNajdi(zamestnanec, denOd, denDo);

            Upominka[] pole = new Upominka[0];
            
            DataTableReader dataReader = upominky.CreateDataReader();

            while (dataReader.Read())
            {
                Upominka upominka = new Upominka();

                upominka.UpominkaID = int.Parse(dataReader.GetValue(0).ToString());

                // A Datum cell that fails to parse leaves temp as DateTime.MinValue instead of
                // throwing. The ID columns use int.Parse and do throw.
                DateTime temp;
                DateTime.TryParse(dataReader.GetValue(1).ToString(),out temp);

                upominka.Datum = temp;

                upominka.Predmet = dataReader.GetValue(2).ToString();
                upominka.ZamestnanecID = int.Parse(dataReader.GetValue(3).ToString());

                Array.Resize(ref pole, pole.Length + 1);
                pole[pole.Length - 1] = upominka;
            }
            dataReader.Close();

            return pole;
        }

        public static Upominka NajdiUpominku(int IDcko)
        {
            DataTable upominky;
            upominky = Database.UpominkaNajdi(IDcko);

            DataTableReader dataReader = upominky.CreateDataReader();

            // Only the first row counts; with no row the reader is closed and null is returned
            // rather than an exception.
            if (dataReader.Read())
            {
                Upominka upominka = new Upominka();

                upominka.UpominkaID = int.Parse(dataReader.GetValue(0).ToString());

                DateTime temp;
                DateTime.TryParse(dataReader.GetValue(1).ToString(), out temp);

                upominka.Datum = temp;

                upominka.Predmet = dataReader.GetValue(2).ToString();
                upominka.ZamestnanecID = int.Parse(dataReader.GetValue(3).ToString());

                dataReader.Close();

                return upominka;
            }
            else
            {
                dataReader.Close();
                return null;
            }
        }
        #endregion

        #region Uložit/přidat/smazat
        /// <summary>
        /// The three writers pass their argument straight to Database with no checks or conversion.
        /// </summary>
        public static void PridejUpominku(Upominka upominka)
        {
            Database.UpominkaPridej(upominka);
        }

        public static void UlozUpominku(Upominka upominka)
        {
            Database.UpominkaUloz(upominka);
        }

        public static void SmazUpominku(int IDcko)
        {
            Database.UpominkaSmaz(IDcko);
        }
        #endregion
    }
}
