/*
 * Pairs an integer value with a Stav through plain read-write properties, without validation.
 */
namespace CrmSystems
{
    class FceReporting
    {
        private int hodnota;
        private Stav stav;
        public int Hodnota { get => hodnota; set => hodnota = value; }
        public Stav Stav { get => stav; set => stav = value; }
    }
}
