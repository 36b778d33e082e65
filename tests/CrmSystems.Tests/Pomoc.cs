using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// One shared database connection (MSSqlSingleton) and Windows Forms: no tests in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CrmSystems.Tests
{
    /// <summary>
    /// Helpers: unique names for test data, an employee, a product, a customer (at the first sample address unless told), a business case, and access to
    /// the private controls of a form, which is shown and closed as a user would.
    /// </summary>
    static class Pomoc
    {
        static int citac;

        public static string Jmeno(string zaklad)
        {
            return zaklad + DateTime.Now.Ticks % 1000000 + (++citac);
        }

        public static ZakaznikAdresa NovyZakaznik(string nazev, int ico, int psc = 12000, int kodCObce = 490237)
        {
            ZakaznikAdresa zak = new ZakaznikAdresa();
            zak.Nazev = nazev;
            zak.ICO = ico;
            zak.Email = "info@firma.example";
            zak.Ulice = "Korunní";
            zak.CP = 12;
            zak.PSC = psc;
            zak.KodCObce = kodCObce;
            ZakaznikControl.PridejZakaznika(zak);
            return ZakaznikControl.NajdiZakaznika(nazev, "", "", "")[0];
        }

        public static Zamestnanec NovyZamestnanec(int role, string heslo)
        {
            Zamestnanec z = new Zamestnanec();
            z.Login = Jmeno("uzivatel");
            z.Password = ZamestnanecControl.HashMD5(heslo);
            z.Jmeno = "Jan";
            z.Prijmeni = "Novák";
            z.Email = "jan@firma.example";
            z.RoleID = role;
            ZamestnanecControl.PridejZamestnance(z);
            return ZamestnanecControl.Prihlaseni(z.Login, heslo);
        }

        public static Produkt NovyProdukt(float cena)
        {
            Produkt p = new Produkt();
            p.Nazev = Jmeno("Produkt");
            p.Cena = cena;
            p.DodaniDny = 3;
            ProduktControl.PridejProdukt(p);
            return ProduktControl.NajdiProdukty(p.Nazev)[0];
        }

        public static int NovyPripad(int zamestnanec, Zakaznik zakaznik, int stav, params ProduktPrilezitost[] produkty)
        {
            ObchodniPripad p = new ObchodniPripad();
            p.DatumVlozeni = DateTime.Now;
            p.DatumPodpisu = new DateTime(1900, 1, 1);
            p.ZamestnanecID = zamestnanec;
            p.StavID = stav;
            p.ZakaznikID = zakaznik.ZakaznikID;
            ObchodniPripadControl.PridejObchodniPripad(p, produkty);
            return ObchodniPripadControl.NajdiObchodniPripad(zamestnanec, 0, zakaznik.ZakaznikID)[0].ObchodniPripadID;
        }

        public static T Prvek<T>(Form form, string nazev)
        {
            for (Type t = form.GetType(); ; t = t.BaseType)
            {
                FieldInfo pole = t.GetField(nazev, BindingFlags.NonPublic | BindingFlags.Instance);
                if (pole != null)
                    return (T)pole.GetValue(form);
            }
        }

        public static void Zavolej(object obj, string metoda, params object[] args)
        {
            obj.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }

        /// <summary>
        /// Closes a dialog with the given result, as its OK or Storno button does.
        /// </summary>
        public static void Zavri(Form form, DialogResult vysledek)
        {
            form.DialogResult = vysledek;
            if (!form.Modal)
                form.Close();
        }

        public static void Napis(Form form, string pole, string text)
        {
            Prvek<Control>(form, pole).Text = text;
        }

        /// <summary>
        /// Types the text into an empty text box key by key, as a user does, so that its limits apply.
        /// </summary>
        public static void Pis(Form form, string pole, string text)
        {
            Control box = Prvek<Control>(form, pole);
            box.Text = "";
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char znak in text)
                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)znak, IntPtr.Zero) });
        }

        /// <summary>
        /// Picks the item that fits in a combo box and commits the choice as a user does.
        /// </summary>
        public static void Vyber<T>(Form form, string pole, Func<T, bool> podminka)
        {
            ComboBox box = Prvek<ComboBox>(form, pole);
            foreach (T polozka in box.Items)
                if (podminka(polozka))
                    box.SelectedItem = polozka;
            MethodInfo handler = form.GetType().GetMethod(pole + "_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance);
            if (handler != null)
                handler.Invoke(form, new object[] { box, EventArgs.Empty });
        }

        /// <summary>
        /// Selects the row of a list view whose hidden first column holds the ID.
        /// </summary>
        public static ListViewItem Radek(Form form, string seznam, int id)
        {
            foreach (ListViewItem item in Prvek<ListView>(form, seznam).Items)
                if (item.SubItems[0].Text == id.ToString())
                {
                    item.Selected = true;
                    return item;
                }
            return null;
        }

        public static string[] Texty(Form form, string seznam, int sloupec)
        {
            var texty = new System.Collections.Generic.List<string>();
            foreach (ListViewItem item in Prvek<ListView>(form, seznam).Items)
                texty.Add(item.SubItems[sloupec].Text);
            return texty.ToArray();
        }

        /// <summary>
        /// Waits for the mail program stand-in to record a message to the address.
        /// </summary>
        public static string Posta(string adresa)
        {
            string soubor = Environment.GetEnvironmentVariable("CRM_MAIL_FILE");
            for (int i = 0; i < 50; i++)
            {
                if (System.IO.File.Exists(soubor))
                {
                    string text = System.IO.File.ReadAllText(soubor);
                    int kde = text.LastIndexOf("To: " + adresa + "\n");
                    if (kde >= 0)
                        return text.Substring(kde);
                }
                System.Threading.Thread.Sleep(100);
            }
            return null;
        }
    }
}
