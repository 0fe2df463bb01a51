/*
 * Exercises the application settings helpers: parameters saved to and removed from ps.xml, the
 * title and version parts read from an assembly, per-user and per-machine registry keys, and
 * semicolon-separated parameter strings. Parallel test runs are turned off for the whole assembly,
 * so no two tests touch the shared settings file, the registry or the list of open forms at once.
 */
using System.IO;
using Microsoft.Win32;
using TallaVia.Utils;
using TallaVia.Utils.AppParams;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TallaVia.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void AppParametersAreSavedToPsXmlReadBackAndRemoved()
        {
            // Group and parameter names are matched regardless of case: the third save overwrites
            // the first, so the group ends with two parameters and Parola reads back as alta.
            CAppUtils.saveAppParam("Teste", "Parola", "secret");
            CAppUtils.saveAppParam("teste", "PORT", "3306");
            CAppUtils.saveAppParam("Teste", "parola", "alta");

            // ps.xml lies in a folder named after the product, under the local application data.
            string psXml = File.ReadAllText(Directory.GetFiles(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "ps.xml", SearchOption.AllDirectories)[0]);
            Assert.Contains("<ParamsGroup name=\"Teste\">", psXml);
            Assert.Contains("<Parameter name=\"Parola\">", psXml);
            Assert.Equal("alta", CAppUtils.getAppParam("Teste", "PAROLA", "implicit"));
            // A missing parameter or a missing group gives the default passed in.
            Assert.Equal("implicit", CAppUtils.getAppParam("Teste", "lipsa", "implicit"));
            Assert.Equal("implicit", CAppUtils.getAppParam("Absent", "Parola", "implicit"));

            CAppParameters group = CAppUtils.getAppGroupParams("Teste");
            Assert.Equal(2, group.Count);
            Assert.Equal("3306", group["port"].Value);
            // A group that does not exist gives null, while a group whose parameters were all
            // removed gives an empty collection.
            Assert.Null(CAppUtils.getAppGroupParams("Absent"));

            CAppUtils.removeAppParam("Teste", "Parola");
            CAppUtils.removeAppParam("Teste", "PORT");
            Assert.Equal("gone", CAppUtils.getAppParam("Teste", "Parola", "gone"));
            Assert.Empty(CAppUtils.getAppGroupParams("Teste"));
        }

        [Fact]
        public void ApplicationTitleVersionPartsAndRegistryKeys()
        {
            // Under the test host the library reads the product name and version of its own assembly.
            Assert.Equal("TallaVia.Utils 1.0 Rev. 0", CAppUtils.getApplicationTitle());
            Assert.Equal("1", CAppUtils.getVerMajor());
            Assert.Equal("0", CAppUtils.getVerMinor());
            Assert.Equal("0", CAppUtils.getVerBuild());
            Assert.Equal("0", CAppUtils.getVerRevision());

            using (RegistryKey key = CAppUtils.getRegistryApplicationUserPath())
            {
                Assert.EndsWith(@"Software\TallaVia\TallaVia.Utils 1.0", key.Name, System.StringComparison.OrdinalIgnoreCase);
                // The value is written through one key handle and read back through a fresh one,
                // which shows that both open the same writable key.
                key.SetValue("Test", "valoare");
            }
            using (RegistryKey key = CAppUtils.getRegistryApplicationUserPath())
                Assert.Equal("valoare", key.GetValue("Test"));
            using (RegistryKey key = CAppUtils.getRegistryApplicationMachinePath())
                Assert.StartsWith("HKEY_LOCAL_MACHINE", key.Name);
        }

        [Fact]
        public void ParamsStringGetSetAndClean()
        {
            // Parameters are separated by semicolons and may have spaces before their names, as
            // Port does here.
            string cs = "Server=db; Port=3306;TallaVia DBTools Extraparams=yes;Password=x";

            Assert.Equal("3306", CParamsStringUtils.getParamValue(cs, "port"));
            // PortX does not match port, so names are compared whole and regardless of case; an
            // absent name gives an empty string.
            Assert.Equal("3306", CParamsStringUtils.getParamValue("PortX=1;" + cs, "port"));
            Assert.Equal("", CParamsStringUtils.getParamValue(cs, "User"));

            // Setting a value rebuilds the string: 3306 becomes 3307 and the space before Port is
            // dropped.
            Assert.Equal("Server=db;Port=3307;TallaVia DBTools Extraparams=yes;Password=x", CParamsStringUtils.setParamValue(cs, "Port", "3307"));
            // A name that is not present is appended after a semicolon.
            Assert.Equal(cs + ";User=root", CParamsStringUtils.setParamValue(cs, "User", "root"));

            // The parameter whose name holds the given word, in any case, is removed, while the
            // rest keep their original spacing.
            Assert.Equal("Server=db; Port=3306;Password=x", CParamsStringUtils.getCleanParamsString(cs, "tallavia"));
        }
    }
}
