using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CrmSystems
{
    /// <summary>
    /// Holds one shared SqlConnection. It stays closed until Otevri is called, and callers must
    /// pair Otevri with Zavri themselves.
    /// </summary>
    class MSSqlSingleton
    {
       // údaje pro připojení k datábázi
        static String connStr = @"Data Source=.\SQLEXPRESS; Database=diplomka;User=diplomka;Password=DB_PASSWORD_PLACEHOLDER; Connect Timeout=30";


        // jediná instance singletonu
        static MSSqlSingleton spojeni;

        // uchovává jediný spojení k datábázi
        SqlConnection uniqueSpojeni;


        // konstruktor, vytvoří jen spojení
        private MSSqlSingleton()
        {
            uniqueSpojeni = new SqlConnection(connStr);
        }

        // vrátí instanci
        public static MSSqlSingleton GetInstance()
        {
            // Created on the first call and reused afterwards, so every caller gets the same
            // object.
            if (spojeni == null)
            {
                spojeni = new MSSqlSingleton();
            }
            return spojeni;
        }

        // vrátí spojení
        public SqlConnection GetSpojeni()
        {
            return uniqueSpojeni;
        }

        public void Otevri()
        {
            uniqueSpojeni.Open();
        }

        public void Zavri()
        {
            uniqueSpojeni.Close();
        }

        // statická metoda, která otestuje spojení k db
        public static bool TestSpojeni()
        {
            // příkaz
            String sqlPrikaz = "SELECT id_role FROM role";
            // vytvoří spojení
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                // příkaz
                SqlCommand prikaz = new SqlCommand(sqlPrikaz, conn);

                // zkusí se spojit
                try
                {
                    // Uses its own connection rather than the shared one, so a test never changes
                    // the shared connection's open state. Any SqlException from opening or running
                    // the query yields false.
                    prikaz.Connection.Open();
                    // vykoná se
                    prikaz.ExecuteNonQuery();
                }
                // Při chybě
                catch (SqlException ex)
                {
                    // metoda vrací false
                    return false;
                }
            }
            return true;
        }
    }
}
