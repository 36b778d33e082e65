/*
 * Holds one row of the InputOutputControl.Marketing result: a Produkt, a Kraj and a float Hodnota.
 * Each can be set freely, with no checks.
 */
namespace CrmSystems
{
    class FceMarketing
    {
        private float hodnota;

        public float Hodnota
        {
            get { return hodnota; }
            set { hodnota = value; }
        }
        private Produkt produkt;

        public Produkt Produkt
        {
            get { return produkt; }
            set { produkt = value; }
        }
        private Kraj kraj;

        public Kraj Kraj
        {
            get { return kraj; }
            set { kraj = value; }
        }
    }
}
