/*
 * Plain data holder for one activity: its ID, date, note, the ID of its owning case and a type
 * object, each exposed through a get/set property with no checks.
 */
using System;


namespace CrmSystems
{
    class Aktivita
    {
        int aktivitaID;
        DateTime datum;
        string poznamka;
        int obchodniPripadID;
        AktivitaTyp typ;

        public int AktivitaID
        {
            get { return aktivitaID; }
            set { aktivitaID = value; }
        }

        public DateTime Datum
        {
            get { return datum; }
            set { datum = value; }
        }

        public string Poznamka
        {
            get { return poznamka; }
            set { poznamka = value; }
        }

        public int ObchodniPripadID
        {
            get { return obchodniPripadID; }
            set { obchodniPripadID = value; }
        }

        /// <summary>
        /// AktivityWindow shows Typ.Nazev for each listed activity, so Typ must not be null there.
        /// </summary>
        public AktivitaTyp Typ
        {
            get { return typ; }
            set { typ = value; }
        }
    }
}
