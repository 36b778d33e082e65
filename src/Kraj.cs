/*
 * A plain holder for a KodKraje number and a NazKraje string, as returned by
 * AdresaControl.NajdiKraj for FceMarketing rows.
 */
namespace CrmSystems
{
    class Kraj
    {
        private int kodKraje;

        public int KodKraje
        {
            get { return kodKraje; }
            set { kodKraje = value; }
        }
        private string nazKraje;

        public string NazKraje
        {
            get { return nazKraje; }
            set { nazKraje = value; }
        }
    }
}
