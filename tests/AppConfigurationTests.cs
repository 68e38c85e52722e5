/*
 * Checks AppConfiguration against the test configuration: plain key lookups, then connection
 * strings built from one server name with the rest defaulted, with a port added, and with every
 * part given.
 */
using Globals;
using Xunit;

namespace Tests
{
    public class AppConfigurationTests
    {
        [Fact]
        public void SettingsAreLookedUpByKey()
        {
            Assert.Equal(@"Valrovio\ScheduFlow12", AppConfiguration.Get("APP.APPLICATIONDATAPATH"));
            Assert.Equal(20, AppConfiguration.GetObject("DB.TIMEOUT"));
        }

        [Fact]
        public void ConnectionStringTakesTheDefaultsAndLogins()
        {
            // The password pa;ss comes back quoted, because a bare semicolon would end the value.
            Assert.Equal("Data Source=DBHOST\\ScheduFlow12;Initial Catalog=ScheduFlow;User ID=testuser;Password=\"pa;ss\";Connect Timeout=20;Network Library=DBMSSOCN;Encrypt=True;TrustServerCertificate=False",
                AppConfiguration.SqlConnectionString("DBHOST"));
        }

        [Fact]
        public void ConnectionStringAppendsAPortOtherThanZero()
        {
            Assert.StartsWith("Data Source=DBHOST\\ScheduFlow12,1433;", AppConfiguration.SqlConnectionString("DBHOST", "1433"));
        }

        [Fact]
        public void ConnectionStringPassesTrustAndEncryptThrough()
        {
            // Port "0" and an empty instance leave Data Source as the bare server name.
            string s = AppConfiguration.SqlConnectionString("DBHOST", "0", 5, "", "db", "u", "p", false, false);
            Assert.Equal("Data Source=DBHOST;Initial Catalog=db;User ID=u;Password=p;Connect Timeout=5;Network Library=DBMSSOCN;Encrypt=False;TrustServerCertificate=False", s);
        }
    }
}
