/*
 * Static helpers that write a DataSet to XML and turn the Database.Reporting and
 * Database.Marketing tables into arrays. Each reader takes IDs where 0 means no filter and is sent
 * as "%". Each row is then mapped by column position, and its IDs are resolved through
 * ObchodniPripadControl, ProduktControl and AdresaControl.
 */
using System;
using System.Data;

namespace CrmSystems
{
    class InputOutputControl
    {
        public static void UlozXML(string cesta, DataSet data)
        {
            // This renames the caller's own DataSet, and that name becomes the XML root element.
            // WriteSchema embeds the schema so column types survive a reload.
            data.DataSetName = "CrmSystems";
            data.WriteXml(cesta, XmlWriteMode.WriteSchema);
        }

        public static FceReporting[] Reporting(int zamestnanec)
        {
            string zam;

            // Passing 0 sends "%" instead of an ID; any other value, such as 7, is sent as "7".
            // Marketing treats produkt and kraj the same way.
            if (zamestnanec == 0)
                zam = "%";
            else
                zam = zamestnanec.ToString();

            DataTable reporting = Database.Reporting(zam);

            FceReporting[] pole = new FceReporting[0];

            DataTableReader dataReader = reporting.CreateDataReader();
            while (dataReader.Read())
            {
                FceReporting rep = new FceReporting();
                // Column 0 goes through int.Parse, so a non-numeric cell throws. Column 1 uses
                // TryParse and falls back to 0.
                rep.Stav = ObchodniPripadControl.NajdiStav(int.Parse(dataReader.GetValue(0).ToString()));

                int temp;
                int.TryParse(dataReader.GetValue(1).ToString(), out temp);

                rep.Hodnota = temp;

                Array.Resize(ref pole, pole.Length + 1);
                pole[pole.Length - 1] = rep;
            }
            dataReader.Close();

            return pole;
        }

        public static FceMarketing[] Marketing(int produkt, int kraj)
        {
            string prod;

            if (produkt == 0)
                prod = "%";
            else
                prod = produkt.ToString();

            string kr;

            if (kraj == 0)
                kr = "%";
            else
                kr = kraj.ToString();

            DataTable marketing = Database.Marketing(prod, kr);

            FceMarketing[] pole = new FceMarketing[0];

            DataTableReader dataReader = marketing.CreateDataReader();
            while (dataReader.Read())
            {
                FceMarketing marke = new FceMarketing();

                marke.Produkt = ProduktControl.NajdiProdukt(int.Parse(dataReader.GetValue(0).ToString()));
                marke.Kraj = AdresaControl.NajdiKraj(int.Parse(dataReader.GetValue(1).ToString()));

                float temp;
                float.TryParse(dataReader.GetValue(2).ToString(), out temp);

                marke.Hodnota = temp;

                Array.Resize(ref pole, pole.Length + 1);
                pole[pole.Length - 1] = marke;
            }
            dataReader.Close();

            return pole;
        }
    }
}
