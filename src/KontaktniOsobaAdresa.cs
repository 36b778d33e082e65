namespace CrmSystems
{
    /// <summary>
    /// Address data added to KontaktniOsoba. Every property passes its field straight through with
    /// no checks. CP, PSC and the codes are int, so leading zeros are not kept, and an unset value
    /// reads as 0 rather than as missing. Unset strings read as null. Each code is stored beside
    /// its name, and nothing here keeps a pair matching, so setting a code does not change its
    /// name.
    /// </summary>
    class KontaktniOsobaAdresa : KontaktniOsoba
    {
        #region Vazby
        /// <summary>
        /// Ulice.
        /// </summary>
        private string ulice;
        /// <summary>
        /// Cislo popisne.
        /// </summary>
        private int cP;
        /// <summary>
        /// PSC.
        /// </summary>
        private int pSC;
        /// <summary>
        /// Kod cislo obce.
        /// </summary>
        private int kodCObce;
        /// <summary>
        /// Nazev cislo obce.
        /// </summary>
        private string nazCObce;
        /// <summary>
        /// Kod obce.
        /// </summary>
        private int kodObce;
        /// <summary>
        /// Nazev obce.
        /// </summary>
        private string nazObce;
        /// <summary>
        /// Kod okresu.
        /// </summary>
        private int kodOkresu;
        /// <summary>
        /// Nazev okresu.
        /// </summary>
        private string nazOkresu;
        /// <summary>
        /// Kod kraje.
        /// </summary>
        private int kodKraje;
        /// <summary>
        /// Nazev kraje.
        /// </summary>
        private string nazKraje;
        #endregion

        #region Atributy
        // Ulice.
        /// <summary>
        /// Atribut udchazejici k promene s nazvem Ulice.
        /// </summary>
        public string Ulice { get => ulice; set => ulice = value; }
        // CP.
        /// <summary>
        /// Atribut udchazejici k promene s nazvem CP.
        /// </summary>
        public int CP { get => cP; set => cP = value; }
        // PSC.
        /// <summary>
        /// Atribut udchazejici k promene s nazvem PSC.
        /// </summary>
        public int PSC { get => pSC; set => pSC = value; }
        // KodCObce.
        /// <summary>
        /// Atribut udchazejici k promene s nazvem KodCObce.
        /// </summary>
        public int KodCObce { get => kodCObce; set => kodCObce = value; }
        // NazCObce.
        /// <summary>
        /// Atribut udchazejici k promene s nazvem NazCObce.
        /// </summary>
        public string NazCObce { get => nazCObce; set => nazCObce = value; }
        // KodObce.
        /// <summary>
        /// Atribut udchazejici k promene s nazvem KodObce.
        /// </summary>
        public int KodObce { get => kodObce; set => kodObce = value; }
        // NazObce.
        /// <summary>
        /// Atribut udchazejici k promene s nazvem NazObce.
        /// </summary>
        public string NazObce { get => nazObce; set => nazObce = value; }
        // KodOkresu.
        /// <summary>
        /// Atribut udchazejici k promene s nazvem KodOkresu.
        /// </summary>
        public int KodOkresu { get => kodOkresu; set => kodOkresu = value; }
        // NazOkresu.
        /// <summary>
        /// Atribut udchazejici k promene s nazvem NazOkresu.
        /// </summary>
        public string NazOkresu { get => nazOkresu; set => nazOkresu = value; }
        // KodKraje.
        /// <summary>
        /// Atribut udchazejici k promene s nazvem KodKraje.
        /// </summary>
        public int KodKraje { get => kodKraje; set => kodKraje = value; }
        // NazKraje.
        /// <summary>
        /// Atribut udchazejici k promene s nazvem NazKraje.
        /// </summary>
        public string NazKraje { get => nazKraje; set => nazKraje = value; }
        #endregion
    }
}
