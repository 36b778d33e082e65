/*
 * Holds one Obec record as plain get/set properties: its code KodObce and name, plus KodOkresu, a
 * code that ZakaznikAdresa also carries beside KodObce.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CrmSystems
{
    class Obec
    {
        int kodObce;
        string nazObce;
        int kodOkresu;

        public int KodObce
        {
            get { return kodObce; }
            set { kodObce = value; }
        }

        public string NazObce
        {
            get { return nazObce; }
            set { nazObce = value; }
        }

        public int KodOkresu
        {
            get { return kodOkresu; }
            set { kodOkresu = value; }
        }
    }
}
