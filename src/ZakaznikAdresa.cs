/*
 * Extends Zakaznik with an address held as plain get/set properties: Ulice, the numbers CP and
 * PSC, then code and name pairs for CObce, Obec, KodOkresu/NazOkresu and KodKraje/NazKraje.
 * KontaktniOsobaAdresa is filled with the same set of address properties by KontaktniOsobaControl,
 * from query columns 9 to 19.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CrmSystems
{
    class ZakaznikAdresa:Zakaznik
    {
        string ulice;
        /// <summary>
        /// Because CP and PSC are ints, they hold only whole numbers, and a leading zero is lost:
        /// 01234 is kept as 1234.
        /// </summary>
        int cp;
        int psc;
        int kodCObce;
        string nazCObce;
        int kodObce;
        string nazObce;
        int kodOkresu;
        string nazOkresu;
        int kodKraje;
        string nazKraje;

        public string Ulice
        {
            get { return ulice; }
            set { ulice = value; }
        }
            
        public int CP
        {
            get { return cp; }
            set { cp = value; }
        }

        public int PSC
        {
            get { return psc; }
            set { psc = value; }
        }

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

        public string NazOkresu
        {
            get { return nazOkresu; }
            set { nazOkresu = value; }
        }

        public int KodKraje
        {
            get { return kodKraje; }
            set { kodKraje = value; }
        }

        public string NazKraje
        {
            get { return nazKraje; }
            set { nazKraje = value; }
        }

    }
}
