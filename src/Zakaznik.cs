/*
 * Holds a flat record of seven fields behind plain read-write properties; the address is
 * referenced only by the integer AdresaID.
 */
namespace CrmSystems
{
    class Zakaznik
    {
        private int zakaznikID;
        private string nazev;
        /// <summary>
        /// Like telefon, stored as int, so leading zeros are dropped and values above 2147483647
        /// cannot be held.
        /// </summary>
        private int ico;
        private string poznamka;
        private string email;
        private int telefon;
        private int adresaID;

        public int ZakaznikID { get => zakaznikID; set => zakaznikID = value; }
        public string Nazev { get => nazev; set => nazev = value; }
        public int ICO { get => ico; set => ico = value; }
        public string Poznamka { get => poznamka; set => poznamka = value; }
        public string Email { get => email; set => email = value; }
        public int Telefon { get => telefon; set => telefon = value; }
        public int AdresaID { get => adresaID; set => adresaID = value; }
    }
}
