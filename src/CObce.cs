/*
 * Holds one CObce record as plain get/set properties: its own code and name, plus a KodObce code
 * matching the property of that name in Obec.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace CrmSystems
{
    class CObce
    {
        int kodCObce;
        string nazCObce;
        int kodObce;

        public int KodCObce
        {
            get { return kodCObce; }
            set { kodCObce = value; }
        }

        public string NazCObce
        {
            get { return nazCObce; }
            set { nazCObce = value; }
        }

        public int KodObce
        {
            get { return kodObce; }
            set { kodObce = value; }
        }

    }
}
