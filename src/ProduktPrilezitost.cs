/*
 * Links one product to a business case by the case's ID and holds how many units of it the case
 * has. The product is kept as an object reference.
 */
namespace CrmSystems
{
    /// <summary>
    /// A product of a business case with its quantity.
    /// </summary>
    class ProduktPrilezitost
    {
        private Produkt produkt;

        public Produkt Produkt
        {
            get { return produkt; }
            set { produkt = value; }
        }
        private int prilezitostID;

        public int PrilezitostID
        {
            get { return prilezitostID; }
            set { prilezitostID = value; }
        }
        private int mnozstvi;

        public int Mnozstvi
        {
            get { return mnozstvi; }
            set { mnozstvi = value; }
        }
    }
}
