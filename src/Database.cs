/*
 * Gives the rest of the program static methods that read and write a SQL Server database through
 * one shared connection object. The methods cover employees and login, roles, products, a region,
 * district, municipality, municipality-part and postal-code hierarchy, customers and contact
 * persons with their addresses, business cases with their products and activities, reminders, two
 * reports and a full export. Each public method brackets its work between sql.Otevri() and
 * sql.Zavri() and builds its SqlCommand on sql.GetSpojeni(). It then either fills a new DataSet
 * under a fixed table name and returns that table (or the whole DataSet for the XML variants), or
 * runs a non-query. Free text goes in as parameters passed through Hodnota, while ids, numbers and
 * dates are written straight into the SQL text.
 */
using System;
// Potřebné knihovny
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace CrmSystems
{
    /// <summary>
    /// Holds only static members, so there is no instance state; the one shared field is the
    /// singleton, fetched by its static initializer before the class is first used. No method here
    /// needs another to have run first, and each one opens and closes around its own work.
    /// </summary>
    class Database
    {
        // Vytvoření instance singletonu
        static MSSqlSingleton sql = MSSqlSingleton.GetInstance();

        //vrací prázdný text místo null
        static object Hodnota(string text)
        {
            // Turns a null string into "" and passes any other string through unchanged; the
            // result is typed object to suit AddWithValue. In the substring searches a null term
            // becomes '%' + '' + '%', that is '%%', which matches every non-null value. In saves,
            // a null field is stored as an empty string rather than NULL.
            return text ?? "";
        }

        //metoda na kontrolu přihlášení
        public static DataTable ZamestnanecPrihlaseni(string jmeno, string heslo)
        {
            // Returns the employee rows whose login and password match, including the Pass and
            // Foto columns. A failed login comes back as an empty table, not as null and not as an
            // exception.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_zamestnanec,Login,Pass,Jmeno,Prijmeni,Email,Telefon,Foto,ID_role FROM Zamestnanci WHERE lower(Login)=@jmeno AND Pass=@heslo", sql.GetSpojeni());
            // The name is lowercased here and compared with lower(Login), so "Admin" matches a
            // stored "ADMIN" or "admin". The password is compared as given. The name skips
            // Hodnota, so a null name throws NullReferenceException at ToLower before any query
            // runs.
            adapter.SelectCommand.Parameters.AddWithValue("@jmeno", jmeno.ToLower());
            adapter.SelectCommand.Parameters.AddWithValue("@heslo", Hodnota(heslo));
            DataSet ds = new DataSet();
            // Fill creates a table called "Zamestnanci" inside ds, which is why the lookup just
            // below can fetch it by that same name; every query method in this class pairs its
            // Fill name with its lookup name this way.
            adapter.Fill(ds, "Zamestnanci");
            // Fill has already copied the rows into memory, so the returned DataTable stays usable
            // after the connection is closed.
            sql.Zavri();
            DataTable tb = ds.Tables["Zamestnanci"];
            return tb;
        }

        //metoda na změnu hesla zaměstnance
        public static void ZamestnanecZmenHeslo(int ID, string heslo)
        {
            // The employee id is spliced into the SQL text and the new password goes in as a
            // parameter. If no employee has this id, the UPDATE touches zero rows, and nothing
            // reports it because the count from ExecuteNonQuery is discarded.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText = "UPDATE Zamestnanci SET Pass = @heslo WHERE ID_Zamestnanec = " + ID;
            sc.Parameters.AddWithValue("@heslo", Hodnota(heslo));
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na vrácení všech záznamů zaměstnanců
        public static DataTable ZamestnanecNajdiVsechny()
        {
            // Lists every employee without the Pass and Foto columns, unfiltered and in no
            // SQL-defined order.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand("SELECT ID_zamestnanec,Login,Jmeno,Prijmeni,Email,Telefon,ID_role FROM Zamestnanci", sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Zamestnanci");
            sql.Zavri();
            DataTable tb = ds.Tables["Zamestnanci"];
            return tb;
        }

        //metoda na hledání záznamu zaměstnance
        public static DataTable ZamestnanecNajdi(string login, string prijmeni)
        {
            // Both filters are substring matches joined with AND. For example, login null and
            // surname "nov" gives Login LIKE '%%' (any login) and Prijmeni LIKE '%nov%'. A row
            // whose Login or Prijmeni is NULL never matches, because NULL LIKE anything is not
            // true.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_zamestnanec,Login,Jmeno,Prijmeni,Email,Telefon,ID_role FROM Zamestnanci WHERE Login like '%' + @login + '%' AND Prijmeni like '%' + @prijmeni + '%'", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@login", Hodnota(login));
            adapter.SelectCommand.Parameters.AddWithValue("@prijmeni", Hodnota(prijmeni));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Zamestnanci");
            sql.Zavri();
            DataTable tb = ds.Tables["Zamestnanci"];
            return tb;
        }
        /// <summary>
        /// Loads one employee by id and, unlike the search overloads, includes the Pass column. An
        /// unknown id yields an empty table.
        /// </summary>
        public static DataTable ZamestnanecNajdi(int IDcko)
        {
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_zamestnanec,Login,Pass,Jmeno,Prijmeni,Email,Telefon,ID_role FROM Zamestnanci WHERE ID_zamestnanec =" + IDcko, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Zamestnanci");
            sql.Zavri();
            DataTable tb = ds.Tables["Zamestnanci"];
            return tb;
        }

        //metoda na hledání zaměstnanců pro xml
        public static DataSet ZamestnanecNajdiXML(string login, string prijmeni)
        {
            // Uses the same two substring filters as the plain search, but inner-joins Role so the
            // result carries the role name in a column aliased Role instead of ID_role. It returns
            // the whole DataSet, which holds the single table "Zamestnanci". An employee whose
            // ID_role has no matching Role row is left out by the inner join.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_zamestnanec,Login,Jmeno,Prijmeni,Email,Telefon,Nazev AS Role FROM Zamestnanci JOIN Role ON Zamestnanci.ID_role=Role.ID_role WHERE Login like '%' + @login + '%' AND Prijmeni like '%' + @prijmeni + '%'", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@login", Hodnota(login));
            adapter.SelectCommand.Parameters.AddWithValue("@prijmeni", Hodnota(prijmeni));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Zamestnanci");
            sql.Zavri();
            return ds;
        }

        //metoda na aktualizaci záznamu v databázi
        public static void ZamestnanecUloz(Zamestnanec zam)
        {
            // The WHERE clause needs both the id and the login to match, so Login works as a check
            // and is never changed; a mismatch updates zero rows silently. Telefon and RoleID are
            // spliced in through ToString without quotes, so they must render as SQL numeric
            // literals.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"UPDATE Zamestnanci SET " +
                    "Jmeno =@jmeno, " +
                    "Prijmeni =@prijmeni, " +
                    "Email =@email, " +
                    "Telefon =" + zam.Telefon.ToString() + ", " +
                    "ID_role = " + zam.RoleID.ToString() +
                    " WHERE ID_Zamestnanec = " + zam.ZamestnanecID +
                    " AND Login = @login";
            sc.Parameters.AddWithValue("@jmeno", Hodnota(zam.Jmeno));
            sc.Parameters.AddWithValue("@prijmeni", Hodnota(zam.Prijmeni));
            sc.Parameters.AddWithValue("@email", Hodnota(zam.Email));
            sc.Parameters.AddWithValue("@login", Hodnota(zam.Login));
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na přidání záznamu do databáze
        public static void ZamestnanecPridej(Zamestnanec zam)
        {
            // Login, password, names and email go in as parameters, while Telefon and RoleID are
            // written as unquoted text. The new employee id is not read back, unlike the customer,
            // contact-person and business-case inserts.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"INSERT INTO Zamestnanci (Login,Pass,Jmeno,Prijmeni,Email,Telefon,ID_role) VALUES (" +
                    "@login, " +
                    "@heslo, " +
                    "@jmeno, " +
                    "@prijmeni, " +
                    "@email, " +
                    zam.Telefon.ToString() + ", " +
                    zam.RoleID.ToString() +
                    ")";
            sc.Parameters.AddWithValue("@login", Hodnota(zam.Login));
            sc.Parameters.AddWithValue("@heslo", Hodnota(zam.Password));
            sc.Parameters.AddWithValue("@jmeno", Hodnota(zam.Jmeno));
            sc.Parameters.AddWithValue("@prijmeni", Hodnota(zam.Prijmeni));
            sc.Parameters.AddWithValue("@email", Hodnota(zam.Email));
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na vrácení všech záznamů v tabulce Role
        public static DataTable RoleNajdiVsechny()
        {
            // Returns every role's id and name, for example to fill a selection list.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand("SELECT ID_role, Nazev FROM Role", sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Role");
            sql.Zavri();
            DataTable tb = ds.Tables["Role"];
            return tb;
        }
        /// <summary>
        /// Loads one role by id; an unknown id gives an empty table.
        /// </summary>
        public static DataTable RoleNajdi(int IDcko)
        {
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_role, Nazev FROM Role WHERE ID_role=" + IDcko, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Role");
            sql.Zavri();
            DataTable tb = ds.Tables["Role"];
            return tb;
        }

        //metoda na hledání záznamu produktu
        public static DataTable ProduktNajdi(string nazev)
        {
            // Matches products whose name contains the given text; "" or null returns all
            // products.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_produkt,Nazev,Cena,Dodani_dny,Popis FROM Produkty WHERE Nazev like '%' + @nazev + '%'", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@nazev", Hodnota(nazev));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Produkty");
            sql.Zavri();
            DataTable tb = ds.Tables["Produkty"];
            return tb;
        }
        /// <summary>
        /// Loads one product by id; an unknown id gives an empty table.
        /// </summary>
        public static DataTable ProduktNajdi(int IDcko)
        {
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_produkt,Nazev,Cena,Dodani_dny,Popis FROM Produkty WHERE ID_produkt =" + IDcko, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Produkty");
            sql.Zavri();
            DataTable tb = ds.Tables["Produkty"];
            return tb;
        }

        //metoda na hledání produktu pro xml
        public static DataSet ProduktNajdiXML(string nazev)
        {
            // Runs the same query and parameter as the name search, but returns the whole DataSet
            // holding the single table "Produkty".
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_produkt,Nazev,Cena,Dodani_dny,Popis FROM Produkty WHERE Nazev like '%' + @nazev + '%'", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@nazev", Hodnota(nazev));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Produkty");
            sql.Zavri();
            return ds;
        }

        //metoda na aktualizaci záznamu produktu
        public static void ProduktUloz(Produkt prod, string cena)
        {
            // The price comes as a separate string argument rather than from prod, and is sent as
            // a string parameter for the server to convert to the Cena column's type. DodaniDny is
            // spliced as text, and the row is chosen by ProduktID.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"UPDATE Produkty SET " +
                    "Nazev =@nazev, " +
                    "Cena =@cena, " +
                    "Dodani_dny =" + prod.DodaniDny.ToString() + ", " +
                    "Popis =@popis" +
                    " WHERE ID_produkt = " + prod.ProduktID;
            sc.Parameters.AddWithValue("@nazev", Hodnota(prod.Nazev));
            // The price text is sent unchanged, so it must be in a form the server can convert
            // into the Cena column.
            sc.Parameters.AddWithValue("@cena", Hodnota(cena));
            sc.Parameters.AddWithValue("@popis", Hodnota(prod.Popis));
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na přidání záznamu produktu
        public static void ProduktPridej(Produkt prod, string cena)
        {
            // Follows the same split as the update: name, price text and description are
            // parameters, and DodaniDny is joined to the SQL string through string concatenation.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"INSERT INTO Produkty (Nazev,Cena,Dodani_dny,Popis) VALUES (" +
                    "@nazev, " +
                    "@cena, " +
                    prod.DodaniDny + ", " +
                    "@popis" +
                    ")";
            sc.Parameters.AddWithValue("@nazev", Hodnota(prod.Nazev));
            sc.Parameters.AddWithValue("@cena", Hodnota(cena));
            sc.Parameters.AddWithValue("@popis", Hodnota(prod.Popis));
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //kraje, okresy, města, části měst
        //metoda na najití kraje podle jeho ID
        public static DataTable KrajNajdi(int IDcko)
        {
            // Loads one region by its code; an unknown code gives an empty table.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT KodKraje, NazKraje FROM Kraje WHERE KodKraje=" + IDcko, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Kraje");
            sql.Zavri();
            DataTable tb = ds.Tables["Kraje"];
            return tb;
        }

        //metoda na vrácení všech krajů
        public static DataTable KrajeNajdiVsechny()
        {
            // Returns every region's code and name, the top of the address cascade.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand("SELECT KodKraje, NazKraje FROM Kraje", sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Kraje");
            sql.Zavri();
            DataTable tb = ds.Tables["Kraje"];
            return tb;
        }

        //metoda na najití obce podle jména kraje
        public static DataTable KrajNajdiObce(string kraj)
        {
            // Walks Obce to Okresy to Kraje and keeps the municipalities whose region name
            // contains the text; "" returns every municipality with a resolvable district and
            // region. KodOkresu is qualified with Obce because both joined tables have that
            // column, and an unqualified name would be ambiguous.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT KodObce,NazObce,Obce.KodOkresu FROM Obce JOIN Okresy ON Obce.KodOkresu=Okresy.KodOkresu JOIN Kraje ON Okresy.KodKraje=Kraje.Kodkraje WHERE NazKraje like '%' + @kraj + '%'", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@kraj", Hodnota(kraj));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Obce");
            sql.Zavri();
            DataTable tb = ds.Tables["Obce"];
            return tb;
        }

        //metoda na vrácení okres, které jsou zapsány v ID konkrétního kraje
        public static DataTable KrajNajdiOkresy(int kraj)
        {
            // Returns the districts of one region code. This is the second step of the cascade:
            // region, then districts, municipalities, parts and postal codes, each step taking the
            // code chosen at the step before.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT KodOkresu,NazOkresu,KodKraje FROM Okresy WHERE KodKraje=" + kraj, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Okresy");
            sql.Zavri();
            DataTable tb = ds.Tables["Okresy"];
            return tb;
        }

        //metoda na vrácení obcí, které jsou zapsány v ID konkrétního okresu
        public static DataTable OkresNajdiObce(int okres)
        {
            // Returns the municipalities of one district code; an unknown code gives an empty
            // table.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT KodObce,NazObce,KodOkresu FROM Obce WHERE KodOkresu=" + okres, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Obce");
            sql.Zavri();
            DataTable tb = ds.Tables["Obce"];
            return tb;
        }

        //metoda na vrácení městských částí, které jsou zapsány v ID konkrétního města
        public static DataTable ObecNajdiCObce(int obec)
        {
            // Returns the municipality parts of one municipality code.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT KodCObce,NazCObce,KodObce FROM CObce WHERE KodObce=" + obec, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "CObce");
            sql.Zavri();
            DataTable tb = ds.Tables["CObce"];
            return tb;
        }

        //metoda na vrácení PSC, které jsou zapsány v ID konkrétní městké části
        public static DataTable CObceNajdiPsc(int cobce)
        {
            // Returns the postal codes recorded for one municipality part. Addresses and the
            // customer and contact-person queries join PSC on both the postal code and KodCObce,
            // so an address needs a pair that exists in this table.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT PSC,KodCObce FROM PSC WHERE KodCObce=" + cobce, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "PSC");
            sql.Zavri();
            DataTable tb = ds.Tables["PSC"];
            return tb;
        }

        // Pokus o smazání přiřazené adresy
        public static void AdresaSmaz(int adresaID)
        {
            // Removes only the Adresy row with this id. Rows in Zakaznici or Kontaktni_osoby that
            // point to it are not changed by this method.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText = "DELETE FROM Adresy WHERE ID_adresa = " + adresaID;
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na hledání záznamu zákazníka
        public static DataTable ZakaznikNajdi(string nazev, string ico, string kraj, string obec)
        {
            // Four substring filters, on name, ICO, region name and municipality name, are joined
            // with AND. All joins are inner, so a customer appears only if its address, its (PSC,
            // KodCObce) pair and the whole chain up to the region resolve. For example, nazev "a"
            // with the rest null returns every such customer with an "a" in its name, each row
            // carrying the codes and names of every address level.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_zakaznik,Nazev,ICO,Poznamka,Email,Telefon,Adresy.ID_adresa,Ulice,CP,Adresy.PSC,CObce.KodCObce,CObce.NazCObce,Obce.KodObce,Obce.NazObce,Okresy.KodOkresu,Okresy.NazOkresu,Kraje.KodKraje,Kraje.NazKraje 
                                                        FROM Zakaznici JOIN Adresy ON Zakaznici.ID_adresa=Adresy.ID_adresa
                                                            JOIN PSC ON Adresy.PSC=PSC.PSC AND Adresy.KodCObce=PSC.KodCObce
                                                            JOIN CObce ON PSC.KodCObce=CObce.KodCObce
                                                            JOIN Obce ON CObce.KodObce=Obce.KodObce
                                                            JOIN Okresy ON Obce.KodOkresu=Okresy.KodOkresu
                                                            JOIN Kraje ON Okresy.KodKraje=Kraje.KodKraje
                                                        WHERE Nazev like '%' + @nazev + '%' AND ICO like '%' + @ico + '%' AND NazKraje like '%' + @kraj + '%' AND NazObce like '%' + @obec + '%'", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@nazev", Hodnota(nazev));
            adapter.SelectCommand.Parameters.AddWithValue("@ico", Hodnota(ico));
            adapter.SelectCommand.Parameters.AddWithValue("@kraj", Hodnota(kraj));
            adapter.SelectCommand.Parameters.AddWithValue("@obec", Hodnota(obec));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Zakaznici");
            sql.Zavri();
            DataTable tb = ds.Tables["Zakaznici"];
            return tb;
        }


        /// <summary>
        /// Loads one customer by id using the same columns and inner joins. The table is empty if
        /// the id is unknown or the address chain does not resolve.
        /// </summary>
        public static DataTable ZakaznikNajdi(int IDcko)
        {
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_zakaznik,Nazev,ICO,Poznamka,Email,Telefon,Adresy.ID_adresa,Ulice,CP,Adresy.PSC,CObce.KodCObce,CObce.NazCObce,Obce.KodObce,Obce.NazObce,Okresy.KodOkresu,Okresy.NazOkresu,Kraje.KodKraje,Kraje.NazKraje 
                                                        FROM Zakaznici JOIN Adresy ON Zakaznici.ID_adresa=Adresy.ID_adresa
                                                            JOIN PSC ON Adresy.PSC=PSC.PSC AND Adresy.KodCObce=PSC.KodCObce
                                                            JOIN CObce ON PSC.KodCObce=CObce.KodCObce
                                                            JOIN Obce ON CObce.KodObce=Obce.KodObce
                                                            JOIN Okresy ON Obce.KodOkresu=Okresy.KodOkresu
                                                            JOIN Kraje ON Okresy.KodKraje=Kraje.KodKraje
                                                        WHERE ID_zakaznik =" + IDcko, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Zakaznici");
            sql.Zavri();
            DataTable tb = ds.Tables["Zakaznici"];
            return tb;
        }

        //metoda na hledání XML dat zákazníka
        public static DataSet ZakaznikNajdiXML(string nazev, string ico, string kraj, string obec)
        {
            // Uses the same query and four filters as the customer search, but returns the whole
            // DataSet holding "Zakaznici".
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_zakaznik,Nazev,ICO,Poznamka,Email,Telefon,Adresy.ID_adresa,Ulice,CP,Adresy.PSC,CObce.KodCObce,CObce.NazCObce,Obce.KodObce,Obce.NazObce,Okresy.KodOkresu,Okresy.NazOkresu,Kraje.KodKraje,Kraje.NazKraje 
                                                        FROM Zakaznici JOIN Adresy ON Zakaznici.ID_adresa=Adresy.ID_adresa
                                                            JOIN PSC ON Adresy.PSC=PSC.PSC AND Adresy.KodCObce=PSC.KodCObce
                                                            JOIN CObce ON PSC.KodCObce=CObce.KodCObce
                                                            JOIN Obce ON CObce.KodObce=Obce.KodObce
                                                            JOIN Okresy ON Obce.KodOkresu=Okresy.KodOkresu
                                                            JOIN Kraje ON Okresy.KodKraje=Kraje.KodKraje
                                                        WHERE Nazev like '%' + @nazev + '%' AND ICO like '%' + @ico + '%' AND NazKraje like '%' + @kraj + '%' AND NazObce like '%' + @obec + '%'", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@nazev", Hodnota(nazev));
            adapter.SelectCommand.Parameters.AddWithValue("@ico", Hodnota(ico));
            adapter.SelectCommand.Parameters.AddWithValue("@kraj", Hodnota(kraj));
            adapter.SelectCommand.Parameters.AddWithValue("@obec", Hodnota(obec));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Zakaznici");
            sql.Zavri();
            return ds;
        }

        //metoda na přidání nového zákazníka do databáze
        public static void ZakaznikPridej(ZakaznikAdresa zak)
        {
            // The address is inserted first because the customer row must reference its key. The
            // INSERT and SELECT SCOPE_IDENTITY() run as one batch, so ExecuteScalar returns the
            // identity produced by this insert rather than by any other scope.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"INSERT INTO Adresy (Ulice,CP,PSC,KodCObce) VALUES (" +
                    "@ulice, " +
                    zak.CP.ToString() + ", " +
                    zak.PSC + ", " +
                    zak.KodCObce + ") " +
                    "SELECT SCOPE_IDENTITY()";
            sc.Parameters.AddWithValue("@ulice", Hodnota(zak.Ulice));
            // SCOPE_IDENTITY yields a numeric value whose text for an identity key is plain
            // digits, such as "57", so int.Parse succeeds. The id is written into zak.AdresaID, so
            // the caller's object holds the new address key after this call.
            zak.AdresaID = int.Parse(sc.ExecuteScalar().ToString());
            // The second command uses the same connection, which is still open, and links the
            // customer to the address id from the first step. ICO and Telefon are spliced as
            // unquoted ToString text, so they must render as numbers.
            SqlCommand sc2 = new SqlCommand("", sql.GetSpojeni());
            sc2.CommandText =
                    @"INSERT INTO Zakaznici (Nazev,ICO,Poznamka,Email,Telefon,ID_adresa) VALUES (" +
                    "@nazev, " +
                    zak.ICO.ToString() + ", " +
                    "@poznamka, " +
                    "@email, " +
                    zak.Telefon.ToString() + ", " +
                    zak.AdresaID.ToString() +
                    ")";
            sc2.Parameters.AddWithValue("@nazev", Hodnota(zak.Nazev));
            sc2.Parameters.AddWithValue("@poznamka", Hodnota(zak.Poznamka));
            sc2.Parameters.AddWithValue("@email", Hodnota(zak.Email));
            sc2.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na aktualizaci záznamu zákazníka v databázi
        public static void ZakaznikUloz(ZakaznikAdresa zak)
        {
            // First updates the address row chosen by zak.AdresaID, then the customer row chosen
            // by ZakaznikID. Both ids must already be set, for example from the ID_adresa and
            // ID_zakaznik columns of ZakaznikNajdi. ID_adresa is written back with its current
            // value.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"UPDATE Adresy SET " +
                    "Ulice=@ulice, " +
                    "CP=" + zak.CP.ToString() + ", " +
                    "PSC=" + zak.PSC + ", " +
                    "KodCObce=" + zak.KodCObce +
                    " WHERE ID_adresa = " + zak.AdresaID;
            sc.Parameters.AddWithValue("@ulice", Hodnota(zak.Ulice));
            sc.ExecuteNonQuery();
            SqlCommand sc2 = new SqlCommand("", sql.GetSpojeni());
            sc2.CommandText =
                    @"UPDATE Zakaznici SET " +
                    "Nazev=@nazev, " +
                    "ICO=" + zak.ICO.ToString() + ", " +
                    "Poznamka=@poznamka, " +
                    "Email=@email, " +
                    "Telefon=" + zak.Telefon.ToString() + ", " +
                    "ID_adresa=" + zak.AdresaID.ToString() +
                    " WHERE ID_zakaznik = " + zak.ZakaznikID;
            sc2.Parameters.AddWithValue("@nazev", Hodnota(zak.Nazev));
            sc2.Parameters.AddWithValue("@poznamka", Hodnota(zak.Poznamka));
            sc2.Parameters.AddWithValue("@email", Hodnota(zak.Email));
            sc2.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na hledání záznamu kontaktní osoby
        public static DataTable KontaktniOsobaNajdi(string prijmeni, int idZak)
        {
            // Matches contact persons whose surname contains the text, limited to one customer id.
            // It uses the same inner-join address chain as the customer search, so a person whose
            // address does not resolve is omitted.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_kontaktni_osoba,Jmeno,Prijmeni,Pozice,Poznamka,Email,Telefon,Adresy.ID_adresa,ID_zakaznik,Ulice,CP,Adresy.PSC,CObce.KodCObce,CObce.NazCObce,Obce.KodObce,Obce.NazObce,Okresy.KodOkresu,Okresy.NazOkresu,Kraje.KodKraje,Kraje.NazKraje 
                                                        FROM Kontaktni_osoby JOIN Adresy ON Kontaktni_osoby.ID_adresa=Adresy.ID_adresa
                                                            JOIN PSC ON Adresy.PSC=PSC.PSC AND Adresy.KodCObce=PSC.KodCObce
                                                            JOIN CObce ON PSC.KodCObce=CObce.KodCObce
                                                            JOIN Obce ON CObce.KodObce=Obce.KodObce
                                                            JOIN Okresy ON Obce.KodOkresu=Okresy.KodOkresu
                                                            JOIN Kraje ON Okresy.KodKraje=Kraje.KodKraje
                                                        WHERE Prijmeni like '%' + @prijmeni + '%' AND ID_zakaznik = " + idZak, sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@prijmeni", Hodnota(prijmeni));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Kontaktni_osoby");
            sql.Zavri();
            DataTable tb = ds.Tables["Kontaktni_osoby"];
            return tb;
        }
        /// <summary>
        /// Loads one contact person by id; the table is empty if the id is unknown or the address
        /// chain does not resolve.
        /// </summary>
        public static DataTable KontaktniOsobaNajdi(int IDcko)
        {
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_kontaktni_osoba,Jmeno,Prijmeni,Pozice,Poznamka,Email,Telefon,Adresy.ID_adresa,ID_zakaznik,Ulice,CP,Adresy.PSC,CObce.KodCObce,CObce.NazCObce,Obce.KodObce,Obce.NazObce,Okresy.KodOkresu,Okresy.NazOkresu,Kraje.KodKraje,Kraje.NazKraje 
                                                        FROM Kontaktni_osoby JOIN Adresy ON Kontaktni_osoby.ID_adresa=Adresy.ID_adresa
                                                            JOIN PSC ON Adresy.PSC=PSC.PSC AND Adresy.KodCObce=PSC.KodCObce
                                                            JOIN CObce ON PSC.KodCObce=CObce.KodCObce
                                                            JOIN Obce ON CObce.KodObce=Obce.KodObce
                                                            JOIN Okresy ON Obce.KodOkresu=Okresy.KodOkresu
                                                            JOIN Kraje ON Okresy.KodKraje=Kraje.KodKraje
                                                        WHERE ID_kontaktni_osoba =" + IDcko, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Kontaktni_osoby");
            sql.Zavri();
            DataTable tb = ds.Tables["Kontaktni_osoby"];
            return tb;
        }

        //metoda na hledání XML dat kontaktní osoby
        public static DataSet KontaktniOsobaNajdiXML(string prijmeni, int idZak)
        {
            // Uses the same surname-and-customer filter as the search, returning the whole DataSet
            // holding "Kontaktni_osoby".
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_kontaktni_osoba,Jmeno,Prijmeni,Pozice,Poznamka,Email,Telefon,Adresy.ID_adresa,ID_zakaznik,Ulice,CP,Adresy.PSC,CObce.KodCObce,CObce.NazCObce,Obce.KodObce,Obce.NazObce,Okresy.KodOkresu,Okresy.NazOkresu,Kraje.KodKraje,Kraje.NazKraje 
                                                        FROM Kontaktni_osoby JOIN Adresy ON Kontaktni_osoby.ID_adresa=Adresy.ID_adresa
                                                            JOIN PSC ON Adresy.PSC=PSC.PSC AND Adresy.KodCObce=PSC.KodCObce
                                                            JOIN CObce ON PSC.KodCObce=CObce.KodCObce
                                                            JOIN Obce ON CObce.KodObce=Obce.KodObce
                                                            JOIN Okresy ON Obce.KodOkresu=Okresy.KodOkresu
                                                            JOIN Kraje ON Okresy.KodKraje=Kraje.KodKraje
                                                        WHERE Prijmeni like '%' + @prijmeni + '%' AND ID_zakaznik = " + idZak, sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@prijmeni", Hodnota(prijmeni));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Kontaktni_osoby");
            sql.Zavri();
            return ds;
        }

        //metoda na přidání nové kontaktní osoby do databáze
        public static void KontaktniOsobaPridej(KontaktniOsobaAdresa konOsoba)
        {
            // Follows the same two-step insert as for a customer: the address row first, read back
            // through SCOPE_IDENTITY, then the person row. ZakaznikID ties the person to its
            // customer.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"INSERT INTO Adresy (Ulice,CP,PSC,KodCObce) VALUES (" +
                    "@ulice, " +
                    konOsoba.CP.ToString() + ", " +
                    konOsoba.PSC + ", " +
                    konOsoba.KodCObce + ") " +
                    "SELECT SCOPE_IDENTITY()";
            sc.Parameters.AddWithValue("@ulice", Hodnota(konOsoba.Ulice));
            // Writes the new address key into konOsoba.AdresaID, which the following INSERT then
            // splices in, so the two steps must keep this order.
            konOsoba.AdresaID = int.Parse(sc.ExecuteScalar().ToString());
            SqlCommand sc2 = new SqlCommand("", sql.GetSpojeni());
            sc2.CommandText =
                    @"INSERT INTO Kontaktni_osoby (Jmeno,Prijmeni,Pozice,Poznamka,Email,Telefon,ID_adresa,ID_zakaznik) VALUES (" +
                    "@jmeno, " +
                    "@prijmeni, " +
                    "@pozice, " +
                    "@poznamka, " +
                    "@email, " +
                    konOsoba.Telefon.ToString() + ", " +
                    konOsoba.AdresaID.ToString() + ", " +
                    konOsoba.ZakaznikID.ToString() +
                    ")";
            sc2.Parameters.AddWithValue("@jmeno", Hodnota(konOsoba.Jmeno));
            sc2.Parameters.AddWithValue("@prijmeni", Hodnota(konOsoba.Prijmeni));
            sc2.Parameters.AddWithValue("@pozice", Hodnota(konOsoba.Pozice));
            sc2.Parameters.AddWithValue("@poznamka", Hodnota(konOsoba.Poznamka));
            sc2.Parameters.AddWithValue("@email", Hodnota(konOsoba.Email));
            sc2.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na aktualizaci záznamu kontaktní osoby v databázi
        public static void KontaktniOsobaUloz(KontaktniOsobaAdresa konOsoba)
        {
            // Updates the address by AdresaID, then the person by KontaktniOsobaID. All person
            // fields are rewritten, including ID_zakaznik, so this call can also move a person to
            // another customer.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"UPDATE Adresy SET " +
                    "Ulice=@ulice, " +
                    "CP=" + konOsoba.CP.ToString() + ", " +
                    "PSC=" + konOsoba.PSC + ", " +
                    "KodCObce=" + konOsoba.KodCObce +
                    " WHERE ID_adresa = " + konOsoba.AdresaID;
            sc.Parameters.AddWithValue("@ulice", Hodnota(konOsoba.Ulice));
            sc.ExecuteNonQuery();
            SqlCommand sc2 = new SqlCommand("", sql.GetSpojeni());
            sc2.CommandText =
                    @"UPDATE Kontaktni_osoby SET " +
                    "Jmeno=@jmeno, " +
                    "Prijmeni=@prijmeni, " +
                    "Pozice=@pozice, " +
                    "Poznamka=@poznamka, " +
                    "Email=@email, " +
                    "Telefon=" + konOsoba.Telefon.ToString() + ", " +
                    "ID_adresa=" + konOsoba.AdresaID.ToString() + ", " +
                    "ID_zakaznik=" + konOsoba.ZakaznikID.ToString() +
                    " WHERE ID_kontaktni_osoba = " + konOsoba.KontaktniOsobaID;
            sc2.Parameters.AddWithValue("@jmeno", Hodnota(konOsoba.Jmeno));
            sc2.Parameters.AddWithValue("@prijmeni", Hodnota(konOsoba.Prijmeni));
            sc2.Parameters.AddWithValue("@pozice", Hodnota(konOsoba.Pozice));
            sc2.Parameters.AddWithValue("@poznamka", Hodnota(konOsoba.Poznamka));
            sc2.Parameters.AddWithValue("@email", Hodnota(konOsoba.Email));
            sc2.ExecuteNonQuery();
            sql.Zavri();
        }

        // metoda na smazaní kontaktní osoby
        public static void KontaktniOsobaSmaz(int kontaktniOsobaID)
        {
            // Deletes only the person row. Its Adresy row stays, and AdresaSmaz is the separate
            // call that removes an address by id.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText = "DELETE FROM Kontaktni_osoby WHERE ID_kontaktni_osoba = " + kontaktniOsobaID;
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        // metoda na najití obchodních případů podle daných parametrů
        public static DataTable PrilezitostNajdi(string zamestnanec, string stav, string zakaznik)
        {
            // The three id columns are compared with LIKE against string parameters, so "%"
            // matches any id and "7" matches only 7. For example, ("3", "%", "%") returns every
            // case of employee 3, newest id first. A null argument becomes "", and LIKE '' matches
            // nothing, so one null returns no rows. ZamestnanecName joins surname and first name
            // with a space.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_prilezitost,Datum_vlozeni,Datum_podpisu,Prilezitosti.Poznamka,Zamestnanci.ID_zamestnanec,Zamestnanci.Prijmeni + ' ' + Zamestnanci.Jmeno AS ZamestnanecName,Zakaznici.ID_zakaznik,Zakaznici.Nazev AS ZakaznikName,Stavy.ID_stav,Stavy.Nazev
                                                        FROM Prilezitosti JOIN Zamestnanci ON Prilezitosti.ID_zamestnanec=Zamestnanci.ID_zamestnanec
                                                            JOIN Zakaznici ON Prilezitosti.ID_zakaznik=Zakaznici.ID_zakaznik
                                                            JOIN Stavy ON Prilezitosti.ID_stav=Stavy.ID_stav
                                                        WHERE Prilezitosti.ID_zamestnanec like @zamestnanec AND Prilezitosti.ID_stav like @stav AND Prilezitosti.ID_zakaznik like @zakaznik ORDER BY ID_prilezitost desc", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@zamestnanec", Hodnota(zamestnanec));
            adapter.SelectCommand.Parameters.AddWithValue("@stav", Hodnota(stav));
            adapter.SelectCommand.Parameters.AddWithValue("@zakaznik", Hodnota(zakaznik));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Prilezitosti");
            sql.Zavri();
            DataTable tb = ds.Tables["Prilezitosti"];
            return tb;
        }
        /// <summary>
        /// Loads one business case by id with the same joined names; an unknown id gives an empty
        /// table.
        /// </summary>
        public static DataTable PrilezitostNajdi(int IDcko)
        {
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_prilezitost,Datum_vlozeni,Datum_podpisu,Prilezitosti.Poznamka,Zamestnanci.ID_zamestnanec,Zamestnanci.Prijmeni + ' ' + Zamestnanci.Jmeno AS ZamestnanecName,Zakaznici.ID_zakaznik,Zakaznici.Nazev AS ZakaznikName,Stavy.ID_stav,Stavy.Nazev
                                                        FROM Prilezitosti JOIN Zamestnanci ON Prilezitosti.ID_zamestnanec=Zamestnanci.ID_zamestnanec
                                                            JOIN Zakaznici ON Prilezitosti.ID_zakaznik=Zakaznici.ID_zakaznik
                                                            JOIN Stavy ON Prilezitosti.ID_stav=Stavy.ID_stav
                                                        WHERE ID_prilezitost =" + IDcko, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Prilezitosti");
            sql.Zavri();
            DataTable tb = ds.Tables["Prilezitosti"];
            return tb;
        }


        // metoda na najití obchodních případů podle daných parametrů pro xml
        public static DataSet PrilezitostNajdiXML(string zamestnanec, string stav, string zakaznik)
        {
            // Uses the same three LIKE filters as the search but has no ORDER BY, so the row order
            // is left to the server.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_prilezitost,Datum_vlozeni,Datum_podpisu,Prilezitosti.Poznamka,Zamestnanci.ID_zamestnanec,Zamestnanci.Prijmeni + ' ' + Zamestnanci.Jmeno AS ZamestnanecName,Zakaznici.ID_zakaznik,Zakaznici.Nazev AS ZakaznikName,Stavy.ID_stav,Stavy.Nazev
                                                        FROM Prilezitosti JOIN Zamestnanci ON Prilezitosti.ID_zamestnanec=Zamestnanci.ID_zamestnanec
                                                            JOIN Zakaznici ON Prilezitosti.ID_zakaznik=Zakaznici.ID_zakaznik
                                                            JOIN Stavy ON Prilezitosti.ID_stav=Stavy.ID_stav
                                                        WHERE Prilezitosti.ID_zamestnanec like @zamestnanec AND Prilezitosti.ID_stav like @stav AND Prilezitosti.ID_zakaznik like @zakaznik", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@zamestnanec", Hodnota(zamestnanec));
            adapter.SelectCommand.Parameters.AddWithValue("@stav", Hodnota(stav));
            adapter.SelectCommand.Parameters.AddWithValue("@zakaznik", Hodnota(zakaznik));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Prilezitosti");
            sql.Zavri();
            return ds;
        }

        /// <summary>
        /// Prices a business case as the sum of price times quantity over its product lines. For
        /// example, two of a product at 100 and three at 50 give 350.
        /// </summary>
        public static float PrilezitostZjistiHodnotu(int IDcko)
        {
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText = @"SELECT sum(cena * mnozstvi)
                                FROM Produkty_prilezitosti JOIN Produkty ON Produkty_prilezitosti.ID_produkt=Produkty.ID_produkt
                                WHERE Produkty_prilezitosti.ID_prilezitost =" + IDcko;
            float cena;
            // With no product lines, SUM returns NULL, so ExecuteScalar gives DBNull, its text is
            // "", TryParse fails and the method returns 0. The value goes to text and back in the
            // current culture both times.
            float.TryParse(sc.ExecuteScalar().ToString(), out cena);
            sql.Zavri();
            return cena;
        }

        //metoda na přidání nového obchodního případu do databáze
        public static int PrilezitostPridej(ObchodniPripad obchPripad)
        {
            // Inserts a business case and returns its new id, read through SCOPE_IDENTITY in the
            // same batch.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            // A signing date in year 1 (as in default(DateTime)) or in year 1900 counts as not
            // signed and is stored as NULL; any other date is written as given.
            if (obchPripad.DatumPodpisu.Year == 1900 || obchPripad.DatumPodpisu.Year == 1)
            {
                // The insertion date is written as a quoted literal in the unseparated form
                // yyyyMMdd followed by HH:mm:ss. SQL Server reads that form the same way under any
                // session date-format setting.
                sc.CommandText =
                    @"INSERT INTO Prilezitosti (Datum_vlozeni,Datum_podpisu,Poznamka,ID_zamestnanec,ID_stav,ID_zakaznik) VALUES ('" +
                    string.Format("{0:yyyyMMdd HH:mm:ss}", obchPripad.DatumVlozeni).ToString() + "', null, " +
                    "@poznamka, " +
                    obchPripad.ZamestnanecID + ", " +
                    obchPripad.StavID + ", " +
                    obchPripad.ZakaznikID +
                    ") " +
                    "SELECT SCOPE_IDENTITY()";
            }
            else
            {
                sc.CommandText =
                    @"INSERT INTO Prilezitosti (Datum_vlozeni,Datum_podpisu,Poznamka,ID_zamestnanec,ID_stav,ID_zakaznik) VALUES ('" +
                    string.Format("{0:yyyyMMdd HH:mm:ss}", obchPripad.DatumVlozeni).ToString() + "', '" +
                    string.Format("{0:yyyyMMdd HH:mm:ss}", obchPripad.DatumPodpisu).ToString() + "', " +
                    "@poznamka, " +
                    obchPripad.ZamestnanecID + ", " +
                    obchPripad.StavID + ", " +
                    obchPripad.ZakaznikID +
                    ") " +
                    "SELECT SCOPE_IDENTITY()";
            }
            sc.Parameters.AddWithValue("@poznamka", Hodnota(obchPripad.Poznamka));
            int idCko;
            // If the scalar text does not parse as an int, idCko stays 0, and 0 is what the caller
            // receives.
            int.TryParse(sc.ExecuteScalar().ToString(), out idCko);
            sql.Zavri();
            return idCko;
        }

        //metoda na aktualizaci záznamu obchodním případu
        public static void PrilezitostUloz(ObchodniPripad obchPripad)
        {
            // Applies the same year-1 / year-1900 rule as the insert. Only the signing date, note,
            // state and customer change; the insertion date and employee stay as stored.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            if (obchPripad.DatumPodpisu.Year == 1900 || obchPripad.DatumPodpisu.Year == 1)
            {
                sc.CommandText =
                    @"UPDATE Prilezitosti SET " +
                    "Datum_podpisu=null, " +
                    "Poznamka=@poznamka, " +
                    "ID_stav=" + obchPripad.StavID + ", " +
                    "ID_zakaznik=" + obchPripad.ZakaznikID +
                    " WHERE ID_prilezitost = " + obchPripad.ObchodniPripadID;
            }
            else
            {
                sc.CommandText =
                    @"UPDATE Prilezitosti SET " +
                    "Datum_podpisu='" + string.Format("{0:yyyyMMdd HH:mm:ss}", obchPripad.DatumPodpisu).ToString() + "', " +
                    "Poznamka=@poznamka, " +
                    "ID_stav=" + obchPripad.StavID + ", " +
                    "ID_zakaznik=" + obchPripad.ZakaznikID +
                    " WHERE ID_prilezitost = " + obchPripad.ObchodniPripadID;
            }
            sc.Parameters.AddWithValue("@poznamka", Hodnota(obchPripad.Poznamka));
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na vrácení všech produktu z konkrétního obchodního případu
        public static DataTable ProduktPrilezitostNajdi(int prilezitost)
        {
            // Returns the product lines of one case: product id, case id and quantity, with no
            // price. PrilezitostZjistiHodnotu is the method that prices them.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_produkt,ID_prilezitost,Mnozstvi FROM Produkty_prilezitosti
                                                        WHERE ID_prilezitost =" + prilezitost, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Produkty_prilezitosti");
            sql.Zavri();
            DataTable tb = ds.Tables["Produkty_prilezitosti"];
            return tb;
        }

        //metoda na přidání nového záznamu do databáze
        public static void ProduktPrilezitostPridej(ProduktPrilezitost prodPril)
        {
            // All three values are spliced into the SQL text. The product id is read through
            // prodPril.Produkt, so a null Produkt throws NullReferenceException before the command
            // runs.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"INSERT INTO Produkty_prilezitosti (ID_produkt,ID_prilezitost,Mnozstvi) VALUES (" +
                    prodPril.Produkt.ProduktID + ", " +
                    prodPril.PrilezitostID + ", " +
                    prodPril.Mnozstvi + ")";
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na vrácení všech záznamů v tabulce Stavy
        public static DataTable StavyNajdiVsechny()
        {
            // Returns every state's id and name.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand("SELECT ID_stav, Nazev FROM Stavy", sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Stavy");
            sql.Zavri();
            DataTable tb = ds.Tables["Stavy"];
            return tb;
        }
        /// <summary>
        /// Loads one state by id; an unknown id gives an empty table.
        /// </summary>
        public static DataTable StavNajdi(int IDcko)
        {
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_stav, Nazev FROM Stavy WHERE ID_stav =" + IDcko, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Stavy");
            sql.Zavri();
            DataTable tb = ds.Tables["Stavy"];
            return tb;
        }

        //metoda na vrácení záznamu v tabulce Aktivity_typy
        public static DataTable AktivityTypNajdi(string IDcko)
        {
            // The type id is a string matched with LIKE, so "%" returns every type and "2" returns
            // type 2 only. A null becomes "" and returns no rows.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_typ, Nazev FROM Aktivity_typy WHERE ID_typ like @typ", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@typ", Hodnota(IDcko));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Aktivity_typy");
            sql.Zavri();
            DataTable tb = ds.Tables["Aktivity_typy"];
            return tb;
        }

        //metoda na hledání aktivit na základě ID obchodního případu
        public static DataTable AktivitaNajdi(int prilezitost, string typ)
        {
            // Returns the activities of one case whose type id matches the pattern; "%" keeps all
            // types, and null matches none.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_aktivita,Datum,Poznamka,ID_prilezitost,ID_typ FROM Aktivity
                                                        WHERE ID_prilezitost =" + prilezitost + " AND ID_typ LIKE @typ", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@typ", Hodnota(typ));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Aktivity");
            sql.Zavri();
            DataTable tb = ds.Tables["Aktivity"];
            return tb;
        }
        /// <summary>
        /// Loads one activity by id; an unknown id gives an empty table.
        /// </summary>
        public static DataTable AktivitaNajdi(int IDcko)
        {
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_aktivita,Datum,Poznamka,ID_prilezitost,ID_typ FROM Aktivity
                                                        WHERE ID_aktivita =" + IDcko, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Aktivity");
            sql.Zavri();
            DataTable tb = ds.Tables["Aktivity"];
            return tb;
        }

        //metoda na hledání aktivit pro xml
        public static DataSet AktivitaNajdiXML(int prilezitost)
        {
            // Returns every activity of the case with no type filter, as a whole DataSet holding
            // "Aktivity".
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_aktivita,Datum,Poznamka,ID_prilezitost,ID_typ FROM Aktivity
                                                        WHERE ID_prilezitost =" + prilezitost, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Aktivity");
            sql.Zavri();
            return ds;
        }

        //metoda na přidání nového záznamu
        public static void AktivitaPridej(Aktivita aktivita)
        {
            // The date is spliced as a yyyyMMdd HH:mm:ss literal, the note is a parameter, and the
            // case id and Typ.TypID are spliced as text. A null Typ throws NullReferenceException
            // before the insert.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"INSERT INTO Aktivity (Datum,Poznamka,ID_prilezitost,ID_typ) VALUES ('" +
                    string.Format("{0:yyyyMMdd HH:mm:ss}", aktivita.Datum).ToString() + "', " +
                    "@poznamka, " +
                    aktivita.ObchodniPripadID + ", " +
                    aktivita.Typ.TypID + ")";
            sc.Parameters.AddWithValue("@poznamka", Hodnota(aktivita.Poznamka));
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na aktualizaci záznamu aktivity v databázi
        public static void AktivitaUloz(Aktivita aktivita)
        {
            // Changes only the note and the type; the activity's date and case stay as stored.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"UPDATE Aktivity SET " +
                    "Poznamka=@poznamka, " +
                    "ID_typ=" + aktivita.Typ.TypID +
                    " WHERE ID_aktivita = " + aktivita.AktivitaID;
            sc.Parameters.AddWithValue("@poznamka", Hodnota(aktivita.Poznamka));
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na hledání upomínek podle ID a času
        public static DataTable UpominkyNajdi(int zamestnanec, DateTime denOd, DateTime denDo)
        {
            // Returns one employee's reminders whose Datum lies between the two bounds, both
            // inclusive. The bounds are formatted to whole seconds, so with an upper bound of
            // 23:59:59 a reminder at 23:59:59.5 falls outside.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_upominka,Datum,Predmet,ID_zamestnanec FROM Upominky
                                                        WHERE Datum >= '" + string.Format("{0:yyyyMMdd HH:mm:ss}", denOd).ToString() + "' AND Datum <= '" + string.Format("{0:yyyyMMdd HH:mm:ss}", denDo).ToString() + "' AND ID_zamestnanec =" + zamestnanec, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Upominky");
            sql.Zavri();
            DataTable tb = ds.Tables["Upominky"];
            return tb;
        }
        /// <summary>
        /// Loads one reminder by id; an unknown id gives an empty table.
        /// </summary>
        public static DataTable UpominkaNajdi(int IDcko)
        {
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_upominka,Datum,Predmet,ID_zamestnanec FROM Upominky
                                                        WHERE ID_upominka =" + IDcko, sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Upominky");
            sql.Zavri();
            DataTable tb = ds.Tables["Upominky"];
            return tb;
        }

        //metoda na přidání nového záznamu do databáze
        public static void UpominkaPridej(Upominka upominka)
        {
            // Inserts a reminder: the date as a yyyyMMdd HH:mm:ss literal, the subject as a
            // parameter and the employee id as text.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"INSERT INTO Upominky (Datum,Predmet,ID_zamestnanec) VALUES ('" +
                    string.Format("{0:yyyyMMdd HH:mm:ss}", upominka.Datum).ToString() + "', " +
                    "@predmet, " + 
                    upominka.ZamestnanecID + ")";
            sc.Parameters.AddWithValue("@predmet", Hodnota(upominka.Predmet));
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na aktualizaci záznamu upomínky v databázi
        public static void UpominkaUloz(Upominka upominka)
        {
            // Rewrites the date and subject of the reminder chosen by UpominkaID; its employee
            // stays unchanged.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText =
                    @"UPDATE Upominky SET " +
                    "Datum='" + string.Format("{0:yyyyMMdd HH:mm:ss}", upominka.Datum).ToString() + "', " +
                    "Predmet=@predmet" +
                    " WHERE ID_upominka = " + upominka.UpominkaID;
            sc.Parameters.AddWithValue("@predmet", Hodnota(upominka.Predmet));
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na mazání záznamu v databázi podle předaného ID
        public static void UpominkaSmaz(int IDcko)
        {
            // Deletes the reminder with this id; an unknown id deletes nothing and raises no
            // error.
            sql.Otevri();
            SqlCommand sc = new SqlCommand("", sql.GetSpojeni());
            sc.CommandText = @"DELETE FROM Upominky WHERE ID_upominka = " + IDcko;
            sc.ExecuteNonQuery();
            sql.Zavri();
        }

        //metoda na získání dat do reportu aktivit a výkonnosti
        public static DataTable Reporting(string zamestnanec)
        {
            // Counts business cases per state for the employees whose id matches the LIKE pattern,
            // with "%" for all employees. A state with no cases gets no row. The count(*) column
            // has no alias, so the adapter gives it a generated default name and callers must read
            // it by position or by that name.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT ID_stav, count(*) FROM Prilezitosti 
                                                        WHERE ID_zamestnanec LIKE @zamestnanec GROUP BY ID_stav", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@zamestnanec", Hodnota(zamestnanec));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Reporting");
            sql.Zavri();
            DataTable tb = ds.Tables["Reporting"];
            return tb;
        }

        //metoda na získání dat do reportu trhu
        public static DataTable Marketing(string produkt, string kraj)
        {
            // Sums quantity times price per product and region, keeping only cases whose ID_stav
            // is 3 or 4; the product and region codes use LIKE, so "%" means all. The joins are
            // LEFT, but the WHERE tests on ID_stav and Kraje.KodKraje reject NULLs, so lines
            // without a resolvable case or region drop out. The sum column has no alias.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT Produkty.ID_produkt,Kraje.KodKraje, sum(Produkty_prilezitosti.Mnozstvi*Produkty.Cena) 
                                                        FROM Produkty JOIN Produkty_prilezitosti ON Produkty.ID_produkt = Produkty_prilezitosti.ID_produkt 
                                                        LEFT JOIN Prilezitosti ON Produkty_prilezitosti.ID_prilezitost = Prilezitosti.ID_prilezitost 
                                                        LEFT JOIN Zakaznici ON Prilezitosti.ID_zakaznik = Zakaznici.ID_zakaznik 
                                                        LEFT JOIN Adresy ON Zakaznici.ID_adresa=Adresy.ID_adresa 
                                                        LEFT JOIN PSC ON Adresy.PSC = PSC.PSC AND Adresy.KodCObce = PSC.KodCObce
                                                        LEFT JOIN CObce ON PSC.KodCObce=CObce.KodCObce
                                                        LEFT JOIN Obce ON CObce.KodObce=Obce.KodObce
                                                        LEFT JOIN Okresy ON Obce.KodOkresu=Okresy.KodOkresu
                                                        LEFT JOIN Kraje ON Okresy.KodKraje=Kraje.KodKraje
                                                        WHERE (ID_stav=3 OR ID_stav=4) AND Produkty.ID_produkt LIKE @produkt AND Kraje.KodKraje LIKE @kraj GROUP BY Produkty.ID_produkt,Kraje.KodKraje", sql.GetSpojeni());
            adapter.SelectCommand.Parameters.AddWithValue("@produkt", Hodnota(produkt));
            adapter.SelectCommand.Parameters.AddWithValue("@kraj", Hodnota(kraj));
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Marketing");
            sql.Zavri();
            DataTable tb = ds.Tables["Marketing"];
            return tb;
        }

        //metoda na zálohování databáze pro Admina
        public static DataSet Zalohovani()
        {
            // First lists the table names of the catalog named in the query, skipping sysdiagrams.
            // INFORMATION_SCHEMA.TABLES also lists views, so views are exported as well.
            sql.Otevri();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(@"SELECT Table_Name FROM INFORMATION_SCHEMA.Tables
                                                        WHERE Table_Catalog='Diplomka' AND Table_Name!='sysdiagrams'", sql.GetSpojeni());
            DataSet ds = new DataSet();
            adapter.Fill(ds, "Tabulky");
            DataTable tb = ds.Tables["Tabulky"];
            // The array grows by one element for each name read. With twelve names it is resized
            // twelve times, and each resize copies the existing entries.
            string[] tabName = new string[0];
            DataTableReader tbr = tb.CreateDataReader();
            while (tbr.Read())
            {
                string value = tbr.GetValue(0).ToString();
                Array.Resize<string>(ref tabName, tabName.Length + 1);
                tabName[tabName.Length - 1] = value;
            }
            // The reader walks the in-memory DataTable, not the connection, so closing it here
            // leaves the connection open for the loads that follow.
            tbr.Close();
            DataSet dataset = new DataSet();
            for (int i = 0; i < tabName.Length; i++)
            {
                adapter = new SqlDataAdapter();
                // Each name is wrapped in brackets with any ] doubled, so a name like a]b becomes
                // [a]]b] and is still read as one identifier.
                adapter.SelectCommand = new SqlCommand(@"SELECT * FROM [" + tabName[i].Replace("]", "]]") + "]", sql.GetSpojeni());
                // Each Fill adds a new table named after its source table to the same dataset. The
                // tables follow the listing query's order, which has no ORDER BY.
                adapter.Fill(dataset, tabName[i]);
            }
            // The connection stays open through the name listing and every table load, and is
            // closed only once here, after the last one.
            sql.Zavri();
            return dataset;
        }
    }
}
