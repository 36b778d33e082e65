/*
 * Pairs a PSC number with a KodCObce number, both plain ints with no checks.
 */
namespace CrmSystems
{
    class Psc
    {
        private int pSC;

        public int PSC
        {
            get { return pSC; }
            set { pSC = value; }
        }
        private int kodCObce;

        public int KodCObce
        {
            get { return kodCObce; }
            set { kodCObce = value; }
        }
    }
}
