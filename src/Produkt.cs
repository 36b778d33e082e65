/*
 * Holds one product record as five private fields, each exposed by a plain read-write property
 * with no checks, so any value, including a null name or a negative price or delivery time, is
 * stored as given.
 */
namespace CrmSystems
{
    class Produkt
    {
        private int produktID;
        private string nazev;
        private float cena;
        private int dodaniDny;
        private string popis;

        public int ProduktID
        {
            get { return produktID; }
            set { produktID = value; }
        }

        public string Nazev
        {
            get { return nazev; }
            set { nazev = value; }
        }

        public float Cena
        {
            get { return cena; }
            set { cena = value; }
        }

        public int DodaniDny
        {
            get { return dodaniDny; }
            set { dodaniDny = value; }
        }

        public string Popis
        {
            get { return popis; }
            set { popis = value; }
        }
    }
}
