namespace CrmSystems
{
    /// <summary>
    /// A district, identified by its code, with its name and the code of its region.
    /// </summary>
    class Okres
    {
        private int kodOkresu;

        public int KodOkresu
        {
            get { return kodOkresu; }
            set { kodOkresu = value; }
        }
        private string nazOkresu;

        public string NazOkresu
        {
            get { return nazOkresu; }
            set { nazOkresu = value; }
        }
        private int kodKraje;

        public int KodKraje
        {
            get { return kodKraje; }
            set { kodKraje = value; }
        }
    }
}
