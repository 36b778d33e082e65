namespace CrmSystems
{
    /// <summary>
    /// A type of activity of a business case.
    /// </summary>
    class AktivitaTyp
    {
        private int typID;

        public int TypID
        {
            get { return typID; }
            set { typID = value; }
        }
        private string nazev;

        public string Nazev
        {
            get { return nazev; }
            set { nazev = value; }
        }
    }
}
