/*
 * Reads activities and activity types from the DataTables that Database returns, turns each row
 * into an Aktivita or AktivitaTyp object, and passes new or changed activities back to Database.
 * Both NajdiAktivitu overloads share nactiAktivitu, which maps one row by column position and then
 * looks up the activity's type with NajdiTypy, so every activity read costs one more type query.
 * Lists come back as arrays sized to the number of rows.
 */
using System;
using System.Data;

namespace CrmSystems
{
    class AktivitaControl
    {
        #region najití aktivity(t)
        /// <summary>
        /// Aktivity obchodního případu; typ 0 znamená všechny typy.
        /// </summary>
        public static Aktivita[] NajdiAktivitu(int prilezitost, int typ)
        {
            string strTyp;
            // Zero becomes the "%" string that NajdiTypy also treats as all; any other type is
            // passed as its decimal text, e.g. 4 becomes "4".
            if (typ == 0) strTyp = "%"; else strTyp = typ.ToString();

            DataTable dt = Database.AktivitaNajdi(prilezitost, strTyp);
            Aktivita[] pole = new Aktivita[0];

            DataTableReader dataReader = dt.CreateDataReader();
            while (dataReader.Read())
            {
                // The array grows by one per row, so its length equals the rows read, and an empty
                // table gives a zero-length array, never null.
                Array.Resize(ref pole, pole.Length + 1);
                pole[pole.Length - 1] = nactiAktivitu(dataReader);
            }
            dataReader.Close();

            return pole;
        }

        /// <summary>
        /// Returns null when no activity has this ID.
        /// </summary>
        public static Aktivita NajdiAktivitu(int IDcko)
        {
            DataTable dt = Database.AktivitaNajdi(IDcko);
            DataTableReader dataReader = dt.CreateDataReader();

            Aktivita aktivita = null;
            // Only the first row is read; any further rows for the same ID are ignored.
            if (dataReader.Read())
                aktivita = nactiAktivitu(dataReader);
            dataReader.Close();

            return aktivita;
        }

        // sloupce: ID_aktivita, Datum, Poznamka, ID_prilezitost, ID_typ
        private static Aktivita nactiAktivitu(DataTableReader dataReader)
        {
            Aktivita aktivita = new Aktivita();
            aktivita.AktivitaID = int.Parse(dataReader.GetValue(0).ToString());

            DateTime temp;
            // If the date text does not parse, temp is left as DateTime.MinValue and that value is
            // stored without an error.
            DateTime.TryParse(dataReader.GetValue(1).ToString(), out temp);
            aktivita.Datum = temp;

            aktivita.Poznamka = dataReader.GetValue(2).ToString();
            aktivita.ObchodniPripadID = int.Parse(dataReader.GetValue(3).ToString());

            AktivitaTyp[] typy = NajdiTypy(dataReader.GetValue(4).ToString());
            // Typ stays null when no type row matches; if several match, the first is used.
            if (typy.Length > 0)
                aktivita.Typ = typy[0];

            return aktivita;
        }

        /// <summary>
        /// Typy aktivit; "%" vrátí všechny.
        /// </summary>
        public static AktivitaTyp[] NajdiTypy(string typ)
        {
            DataTable dt = Database.AktivityTypNajdi(typ);
            AktivitaTyp[] typy = new AktivitaTyp[0];

            DataTableReader dataReader = dt.CreateDataReader();
            while (dataReader.Read())
            {
                AktivitaTyp aktivitaTyp = new AktivitaTyp();
                aktivitaTyp.TypID = int.Parse(dataReader.GetValue(0).ToString());
                aktivitaTyp.Nazev = dataReader.GetValue(1).ToString();

                Array.Resize(ref typy, typy.Length + 1);
                typy[typy.Length - 1] = aktivitaTyp;
            }
            dataReader.Close();

            return typy;
        }
        #endregion

        #region přidání/uložení aktivity
        /// <summary>
        /// Both writes go straight to Database with no checks here; AktivitaDialog fills only Typ,
        /// Poznamka and, for a new activity, Datum, and leaves the IDs untouched.
        /// </summary>
        public static void PridejAktivitu(Aktivita aktivita)
        {
            Database.AktivitaPridej(aktivita);
        }

        public static void UlozAktivitu(Aktivita aktivita)
        {
            Database.AktivitaUloz(aktivita);
        }
        #endregion
    }
}
