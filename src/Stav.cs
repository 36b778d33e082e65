namespace CrmSystems
{
    /// <summary>
    /// A state of a business case.
    /// </summary>
    class Stav
    {
        private int stavID;

        public int StavID
        {
            get { return stavID; }
            set { stavID = value; }
        }
        private string nazev;

        public string Nazev
        {
            get { return nazev; }
            set { nazev = value; }
        }
    }
}
