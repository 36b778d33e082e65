/*
 * A mutable record filled by UpominkaControl from columns ordered UpominkaID, Datum, Predmet,
 * ZamestnanecID. Datum is DateTime.MinValue when the stored text could not be parsed, and nothing
 * is validated.
 */
using System;

namespace CrmSystems
{
    class Upominka
    {
        private int upominkaID;

        public int UpominkaID
        {
            get { return upominkaID; }
            set { upominkaID = value; }
        }
        private DateTime datum;

        public DateTime Datum
        {
            get { return datum; }
            set { datum = value; }
        }
        private string predmet;

        public string Predmet
        {
            get { return predmet; }
            set { predmet = value; }
        }
        private int zamestnanecID;

        public int ZamestnanecID
        {
            get { return zamestnanecID; }
            set { zamestnanecID = value; }
        }
    }
}
