/*
 * Turns query results from Database into address objects for regions (Kraj), districts (Okres),
 * municipalities (Obec), municipality parts (CObce) and postal codes (Psc). Each method runs one
 * Database query and reads the returned DataTable with a DataTableReader. It parses the columns by
 * position, grows an array by one element per row and closes the reader before returning. The
 * codes stored on each object, such as Okres.KodKraje or Obec.KodOkresu, are the same kind of
 * integer the next lookup takes, so a caller can drill down from region to postal code.
 */
using System;
using System.Data;

namespace CrmSystems
{
    class AdresaControl
    {
        /// <summary>
        /// Reads only the first row and returns null when there is none. If column 0 is DBNull, its
        /// ToString gives "" and int.Parse throws FormatException.
        /// </summary>
        public static Kraj NajdiKraj(int IDcko)
        {
            DataTable dt = Database.KrajNajdi(IDcko);
            DataTableReader dr = dt.CreateDataReader();

            if (dr.Read())
            {
                Kraj kraj = new Kraj();
                kraj.KodKraje = int.Parse(dr.GetValue(0).ToString());
                kraj.NazKraje = dr.GetValue(1).ToString();

                // The reader is closed on both branches before the method returns.
                dr.Close();

                return kraj;
            }
            else
            {
                dr.Close();
                return null;
            }
        }

        public static Kraj[] NajdiVsechnyKraje()
        {
            DataTable dt = Database.KrajeNajdiVsechny();
            // Starting from an empty array means a query with no rows returns a zero-length array
            // rather than null.
            Kraj[] kraje = new Kraj[0];

            DataTableReader dr = dt.CreateDataReader();

            while (dr.Read())
            {
                Kraj kraj = new Kraj();
                kraj.KodKraje = int.Parse(dr.GetValue(0).ToString());
                kraj.NazKraje = dr.GetValue(1).ToString();

                // Array.Resize allocates a new array one element longer and copies the old one, so
                // 3 rows cause 3 resizes. Rows keep the order the table returned them in.
                Array.Resize<Kraj>(ref kraje, kraje.Length + 1);
                kraje[kraje.Length - 1] = kraj;

            }
            dr.Close();

            return kraje;
        }

        /// <summary>
        /// Unlike the other lookups, the region arrives as a string and is passed to Database as
        /// is. Columns are read as municipality code, name and district code.
        /// </summary>
        public static Obec[] KrajNajdiObce(string kraj)
        {
            DataTable dt = Database.KrajNajdiObce(kraj);
            Obec[] obce = new Obec[0];

            DataTableReader dr = dt.CreateDataReader();

            while (dr.Read())
            {
                Obec obec = new Obec();
                obec.KodObce = int.Parse(dr.GetValue(0).ToString());
                obec.NazObce = dr.GetValue(1).ToString();
                obec.KodOkresu = int.Parse(dr.GetValue(2).ToString());

                Array.Resize<Obec>(ref obce, obce.Length + 1);
                obce[obce.Length - 1] = obec;
            }
            dr.Close();

            return obce;
        }

        /// <summary>
        /// Columns are read as district code, name and region code, so each Okres carries the
        /// region it belongs to.
        /// </summary>
        public static Okres[] KrajNajdiOkresy(int kraj)
        {
            DataTable dt = Database.KrajNajdiOkresy(kraj);
            Okres[] okresy = new Okres[0];

            DataTableReader dr = dt.CreateDataReader();

            while (dr.Read())
            {
                Okres okres = new Okres();
                okres.KodOkresu = int.Parse(dr.GetValue(0).ToString());
                okres.NazOkresu = dr.GetValue(1).ToString();
                okres.KodKraje = int.Parse(dr.GetValue(2).ToString());

                Array.Resize<Okres>(ref okresy, okresy.Length + 1);
                okresy[okresy.Length - 1] = okres;
            }
            dr.Close();

            return okresy;
        }

        /// <summary>
        /// Same column layout as KrajNajdiObce, but filtered by district code instead of region.
        /// </summary>
        public static Obec[] OkresNajdiObce(int okres)
        {
            DataTable dt = Database.OkresNajdiObce(okres);
            Obec[] obce = new Obec[0];

            DataTableReader dr = dt.CreateDataReader();

            while (dr.Read())
            {
                Obec obec = new Obec();
                obec.KodObce = int.Parse(dr.GetValue(0).ToString());
                obec.NazObce = dr.GetValue(1).ToString();
                obec.KodOkresu = int.Parse(dr.GetValue(2).ToString());

                Array.Resize<Obec>(ref obce, obce.Length + 1);
                obce[obce.Length - 1] = obec;
            }
            dr.Close();

            return obce;
        }

        /// <summary>
        /// Columns are municipality-part code, name and parent municipality code.
        /// </summary>
        public static CObce[] ObecNajdiCObce(int obec)
        {
            DataTable dt = Database.ObecNajdiCObce(obec);
            CObce[] cObce = new CObce[0];

            DataTableReader dr = dt.CreateDataReader();

            while (dr.Read())
            {
                CObce cobec = new CObce();
                cobec.KodCObce = int.Parse(dr.GetValue(0).ToString());
                cobec.NazCObce = dr.GetValue(1).ToString();
                cobec.KodObce = int.Parse(dr.GetValue(2).ToString());

                Array.Resize<CObce>(ref cObce, cObce.Length + 1);
                cObce[cObce.Length - 1] = cobec;
            }
            dr.Close();

            return cObce;
        }

        /// <summary>
        /// Column 0 goes through int.Parse, so a postal code stored with a space, such as "110 00",
        /// would throw instead of parsing.
        /// </summary>
        public static Psc[] CObceNajdiPsc(int cobce)
        {
            DataTable dt = Database.CObceNajdiPsc(cobce);
            Psc[] psc = new Psc[0];

            DataTableReader dr = dt.CreateDataReader();

            while (dr.Read())
            {
                Psc pscc = new Psc();
                pscc.PSC = int.Parse(dr.GetValue(0).ToString());
                pscc.KodCObce = int.Parse(dr.GetValue(1).ToString());

                Array.Resize<Psc>(ref psc, psc.Length + 1);
                psc[psc.Length - 1] = pscc;
            }
            dr.Close();

            return psc;
        }
    }
}
