/*
 * Holds an integer RoleID and a Nazev string as plain read-write properties.
 */
namespace CrmSystems
{
    class Role
    {
        private int roleID;
        private string nazev;

        public int RoleID { get => roleID; set => roleID = value; }
        public string Nazev { get => nazev; set => nazev = value; }
    }
}
