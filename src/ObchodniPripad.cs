/*
 * A mutable record with one private field behind each get/set property and no validation. Unset
 * values keep their defaults: 0 for the IDs and Hodnota, null for the strings, and
 * DateTime.MinValue for both dates.
 */
using System;

namespace CrmSystems
{
    class ObchodniPripad
    {

        private int obchodniPripadID;

        public int ObchodniPripadID
        {
            get { return obchodniPripadID; }
            set { obchodniPripadID = value; }
        }
        /// <summary>
        /// DatumVlozeni and DatumPodpisu are independent; nothing here orders them or checks that
        /// either was set.
        /// </summary>
        private DateTime datumVlozeni;

        public DateTime DatumVlozeni
        {
            get { return datumVlozeni; }
            set { datumVlozeni = value; }
        }
        private DateTime datumPodpisu;

        public DateTime DatumPodpisu
        {
            get { return datumPodpisu; }
            set { datumPodpisu = value; }
        }
        private string poznamka;

        public string Poznamka
        {
            get { return poznamka; }
            set { poznamka = value; }
        }
        private int zamestnanecID;

        public int ZamestnanecID
        {
            get { return zamestnanecID; }
            set { zamestnanecID = value; }
        }
        /// <summary>
        /// ZamestnanecName is stored apart from ZamestnanecID with nothing linking them, so
        /// changing one leaves the other stale until it is set too.
        /// </summary>
        private string zamestnanecName;

        public string ZamestnanecName
        {
            get { return zamestnanecName; }
            set { zamestnanecName = value; }
        }
        private int zakaznikID;

        public int ZakaznikID
        {
            get { return zakaznikID; }
            set { zakaznikID = value; }
        }
        private string zakaznikName;

        public string ZakaznikName
        {
            get { return zakaznikName; }
            set { zakaznikName = value; }
        }
        private int stavID;

        public int StavID
        {
            get { return stavID; }
            set { stavID = value; }
        }
        /// <summary>
        /// StavText likewise sits beside StavID, and ZakaznikName beside ZakaznikID, each pair kept
        /// consistent only by whoever fills it.
        /// </summary>
        private string stavText;

        public string StavText
        {
            get { return stavText; }
            set { stavText = value; }
        }
        private float hodnota;

        public float Hodnota
        {
            get { return hodnota; }
            set { hodnota = value; }
        }
    }
}
