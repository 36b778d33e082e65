/*
 * Plain data holder for one contact person of a customer. Each private field backs a public
 * property that reads and writes it with no checks, so null strings, zero IDs and duplicate values
 * are stored as given.
 */
namespace CrmSystems
{
    /// <summary>
    /// A contact person of a customer; the address is linked by its ID.
    /// </summary>
    class KontaktniOsoba
    {
        private int kontaktniOsobaID;

        public int KontaktniOsobaID
        {
            get { return kontaktniOsobaID; }
            set { kontaktniOsobaID = value; }
        }
        private string jmeno;

        public string Jmeno
        {
            get { return jmeno; }
            set { jmeno = value; }
        }
        private string prijmeni;

        public string Prijmeni
        {
            get { return prijmeni; }
            set { prijmeni = value; }
        }
        private string pozice;

        public string Pozice
        {
            get { return pozice; }
            set { pozice = value; }
        }
        private string poznamka;

        public string Poznamka
        {
            get { return poznamka; }
            set { poznamka = value; }
        }
        private string email;

        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        /// <summary>
        /// The phone is held as an int, so it keeps digits only and fits values up to
        /// 2,147,483,647.
        /// </summary>
        private int telefon;

        public int Telefon
        {
            get { return telefon; }
            set { telefon = value; }
        }
        private int adresaID;

        public int AdresaID
        {
            get { return adresaID; }
            set { adresaID = value; }
        }
        /// <summary>
        /// ID of the customer this person belongs to, stored as a number and not as an object.
        /// </summary>
        private int zakaznikID;

        public int ZakaznikID
        {
            get { return zakaznikID; }
            set { zakaznikID = value; }
        }
    }
}
