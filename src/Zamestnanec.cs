/*
 * Plain data holder for one employee. Each private field backs a public property that reads and
 * writes it with no checks, so values are stored exactly as set.
 */
namespace CrmSystems
{
    /// <summary>
    /// An employee (user of the system) with login, password hash, contact data and role.
    /// </summary>
    class Zamestnanec
    {
        private int zamestnanecID;

        public int ZamestnanecID
        {
            get { return zamestnanecID; }
            set { zamestnanecID = value; }
        }
        private string login;

        public string Login
        {
            get { return login; }
            set { login = value; }
        }
        /// <summary>
        /// Holds whatever string the caller sets. This class does no hashing or comparing of it.
        /// </summary>
        private string password;

        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        private string jmeno;

        public string Jmeno
        {
            get { return jmeno; }
            set { jmeno = value; }
        }
        private string prijmeni;

        public string Prijmeni
        {
            get { return prijmeni; }
            set { prijmeni = value; }
        }
        private string email;

        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        /// <summary>
        /// The phone is an int, so it keeps digits only and fits values up to 2,147,483,647.
        /// </summary>
        private int telefon;

        public int Telefon
        {
            get { return telefon; }
            set { telefon = value; }
        }
        /// <summary>
        /// Kept as a string, and nothing here reads or loads it.
        /// </summary>
        private string foto;

        public string Foto
        {
            get { return foto; }
            set { foto = value; }
        }
        /// <summary>
        /// The role is referenced by its ID only.
        /// </summary>
        private int roleID;

        public int RoleID
        {
            get { return roleID; }
            set { roleID = value; }
        }
    }
}
