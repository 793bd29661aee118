/*
 * Tests that login.GetIni builds the connection string and user from Env.ini, and that values
 * written by Env.SetEnv are read back by GetEnv. Each test writes its Env.ini into its own
 * temporary folder. Parallel runs are turned off because Env.FilePath and the connection string
 * are shared class-level state.
 */
using DXApplication3.LIB;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DXApplication3.Tests
{
    public class Settings
    {
        /// <summary>
        /// Points Env at an Env.ini in a new folder, written the way Env.FilePath names it.
        /// </summary>
        internal static void UseEnvIni(string text)
        {
            // A random name gives each call a fresh, empty folder.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // With null, no file is written, so the test starts without an Env.ini.
            if (text != null) File.WriteAllText(Path.Combine(folder, "Env.ini"), text);
            Env.FilePath = folder + @"\\Env.ini";
        }

        [Fact]
        public void GetIniSetsTheConnectionStringFromEnvIni()
        {
            UseEnvIni("[DB]\nIP=127.0.0.1\nPORT=1500\nID=app\nPWD=secret\nNAME=Sales\n[MEMBER]\nUSER=kim\n");

            login.GetIni();

            var connection = new SqlConnectionStringBuilder(DBMsSql._mConString);
            Assert.Equal("127.0.0.1,1500", connection.DataSource);
            Assert.Equal("app", connection.UserID);
            Assert.Equal("secret", connection.Password);
            Assert.Equal("Sales", connection.InitialCatalog);
            Assert.Equal("kim", login.ini_user);
        }

        [Fact]
        public void SetEnvWritesWhatGetEnvReadsAndAMissingKeyReadsEmpty()
        {
            UseEnvIni(null);
            var value = new StringBuilder(500);

            Env.SetEnv("DB", "IP", "127.0.0.1");
            Env.SetEnv("MEMBER", "USER", "kim");
            // Writing DB/IP a second time replaces the first value.
            Env.SetEnv("DB", "IP", "localhost");

            Env.GetEnv("DB", "IP", value);
            Assert.Equal("localhost", value.ToString());
            Env.GetEnv("MEMBER", "USER", value);
            Assert.Equal("kim", value.ToString());
            Env.GetEnv("DB", "PORT", value);
            // The same buffer is reused, so this empty result shows that GetEnv overwrote it for
            // the missing PORT key.
            Assert.Equal("", value.ToString());
        }
    }
}
