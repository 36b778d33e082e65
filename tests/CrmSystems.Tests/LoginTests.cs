using Xunit;

namespace CrmSystems.Tests
{
    public class LoginTests
    {
        [Fact]
        public void FirstAccountLogsIn()
        {
            Assert.True(MSSqlSingleton.TestSpojeni());
            Zamestnanec z = ZamestnanecControl.Prihlaseni("admin", "admin");
            Assert.NotNull(z);
            Assert.Equal(1, z.RoleID);
            Assert.Null(ZamestnanecControl.Prihlaseni("admin", "spatne"));
        }
    }
}
