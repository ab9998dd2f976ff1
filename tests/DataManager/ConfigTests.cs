/*
 * Tests for how MaterialDataManager handles its configuration XML: validating it, migrating an
 * older drawing configuration against a newer template, finding a bar list through the registry,
 * and reading a scale factor regardless of culture. Each test starts from a fresh DataManagerHost,
 * whose constructor has already loaded the sample configuration and data file. The tests then
 * write edited copies of that configuration with XmlDocument and load or migrate them.
 * WriteNewerTemplate is shared by two tests: it saves a copy whose FileVersion Build is 2, so the
 * unedited sample counts as the older drawing configuration.
 */
using System.IO;
using System.Xml;
using MaterialManager.DataManager;
using Xunit;

namespace Tests.DataManager
{
    public class ConfigTests
    {
        [Fact]
        public void ConfigIsValidatedAndMigratedAgainstTheTemplate()
        {
            using (var host = new DataManagerHost())
            {
                MaterialDataManager dm = host.Manager;
                string config = host.ConfigFile;
                // The path is passed by ref, so it must sit in a local variable rather than the
                // read-only host property. The sample configuration is expected to pass and to
                // give 20 lines per page.
                Assert.True(dm.ValidateXMLConfig(ref config));
                Assert.Equal(20, dm.ConfigLinesPerPage);

                string bad = Path.Combine(host.Folder, "bad_config.xml");
                // A configuration with only an empty General section is expected to fail
                // validation.
                File.WriteAllText(bad, "<Configuration><General /></Configuration>");
                Assert.False(dm.ValidateXMLConfig(ref bad));

                // The drawing's own configuration is older than the template in the working folder:
                // loading migrates it, keeping its user values and taking the template's new tokens.
                var template = new XmlDocument();
                // Because the template starts as a copy of the sample, the new Build and NewToken
                // are the only differences the migration can take from it.
                template.Load(host.ConfigFile);
                ((XmlElement)template.SelectSingleNode("Configuration/General/FileVersion")).SetAttribute("Build", "2");
                var newToken = template.CreateElement("NewToken");
                newToken.SetAttribute("UserVal", "x");
                template.SelectSingleNode("Configuration/SOD").AppendChild(newToken);
                // The file goes into host.Folder, which the host set as the manager's
                // ClientWorkingDirectory. This is where loading is expected to look for the
                // template.
                template.Save(Path.Combine(host.Folder, "RALNELIX_MM_Config.xml"));

                var drawingConfig = new XmlDocument();
                drawingConfig.Load(host.ConfigFile);
                ((XmlElement)drawingConfig.SelectSingleNode("Configuration/SOD/FixedHeight")).SetAttribute("UserVal", "30");
                string drawingConfigFile = Path.Combine(host.Folder, "drawing_config.xml");
                drawingConfig.Save(drawingConfigFile);

                // Loading migrates the file on disk, which is why the checks below read it back
                // from the same path rather than from the manager.
                dm.LoadXMLConfig(drawingConfigFile, false);
                Assert.Equal(30, dm.ConfigLinesPerPage);
                var migrated = new XmlDocument();
                migrated.Load(drawingConfigFile);
                Assert.NotNull(migrated.SelectSingleNode("Configuration/SOD/NewToken"));
                Assert.Equal("2", ((XmlElement)migrated.SelectSingleNode("Configuration/General/FileVersion")).GetAttribute("Build"));
            }
        }

        // The template in the working folder, one build newer than the drawing's configuration.
        private static string WriteNewerTemplate(DataManagerHost host)
        {
            // Built from the sample, so only the Build attribute differs from the configuration
            // the tests migrate.
            var template = new XmlDocument();
            template.Load(host.ConfigFile);
            ((XmlElement)template.SelectSingleNode("Configuration/General/FileVersion")).SetAttribute("Build", "2");
            string templateFile = Path.Combine(host.Folder, "RALNELIX_MM_Config.xml");
            template.Save(templateFile);
            return templateFile;
        }

        [Fact]
        public void MigrationMergesPastANodeOrAttributeTheNewLayoutDropped()
        {
            using (var host = new DataManagerHost())
            {
                string templateFile = WriteNewerTemplate(host);

                var drawingConfig = new XmlDocument();
                drawingConfig.Load(host.ConfigFile);
                XmlNode sod = drawingConfig.SelectSingleNode("Configuration/SOD");
                var droppedToken = drawingConfig.CreateElement("DroppedToken");
                droppedToken.SetAttribute("UserVal", "x");
                // Prepended so that a node missing from the template comes before the nodes the
                // merge must still carry over.
                sod.PrependChild(droppedToken);
                var fixedHeight = (XmlElement)sod.SelectSingleNode("FixedHeight");
                fixedHeight.SetAttribute("UserVal", "30");
                // The template has neither this attribute nor DroppedToken, so the merge has to
                // step past both.
                fixedHeight.SetAttribute("DroppedAttribute", "x");
                string drawingConfigFile = Path.Combine(host.Folder, "drawing_config.xml");
                drawingConfig.Save(drawingConfigFile);

                // The static migration is called directly with the template path first and the
                // drawing configuration second. It must keep the user's 30 and take Build 2.
                MaterialDataManager.MigrationofXMLFile(templateFile, drawingConfigFile);
                var migrated = new XmlDocument();
                migrated.Load(drawingConfigFile);
                Assert.Equal("30", ((XmlElement)migrated.SelectSingleNode("Configuration/SOD/FixedHeight")).GetAttribute("UserVal"));
                Assert.Equal("2", ((XmlElement)migrated.SelectSingleNode("Configuration/General/FileVersion")).GetAttribute("Build"));
            }
        }

        [Fact]
        public void MigrationLeavesTheConfigurationAloneWhenTheDefaultCannotBeCopiedToTheTempFile()
        {
            using (var host = new DataManagerHost())
            {
                string templateFile = WriteNewerTemplate(host);
                string drawingConfigFile = Path.Combine(host.Folder, "drawing_config.xml");
                // The drawing's copy equals the sample, so it is older than the template and would
                // normally be migrated.
                File.Copy(host.ConfigFile, drawingConfigFile);
                string before = File.ReadAllText(drawingConfigFile);

                // A temp file left from an earlier run, held open so that the default cannot be copied over it.
                string tempFile = Path.Combine(System.Environment.GetEnvironmentVariable("Temp") ?? Path.GetTempPath(), "ScheduleConfigTemp.xml");
                File.WriteAllText(tempFile, "<Configuration><General><FileVersion Value=\"CADS-CONFIG-25.0\" Build=\"0\" /></General></Configuration>");
                // Opening with FileShare.Read lets others read the file but not write it, so
                // copying the default over it fails while the stream is open.
                using (new FileStream(tempFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    MaterialDataManager.MigrationofXMLFile(templateFile, drawingConfigFile);
                }
                // A failed copy must leave the drawing configuration byte for byte as it was.
                Assert.Equal(before, File.ReadAllText(drawingConfigFile));
            }
        }

        [Fact]
        public void BarListIsFoundForAHostVersionOtherThanTheFourNamedOnes()
        {
            using (var host = new DataManagerHost())
            {
                string barList = Path.Combine(host.Folder, "barlist.xml");
                File.Copy(host.ConfigFile, barList);
                // These two values form part of the Folders key path built below.
                host.Manager.ACADVersion = "AutoCAD 2024";
                host.Manager.ProductVersionNumber = "1.0";
                string folders = @"SOFTWARE\RALNELIX\RALNELIX RC\AutoCAD 2024\RALNELIX RC 1.0\Folders";
                // The snapshot records the key before the test writes it, and Restore in the
                // finally block puts the user's registry back even when an assertion fails.
                var registry = new Tests.MaterialManagerPart.RegistrySnapshot(Microsoft.Win32.Registry.CurrentUser, folders);
                try
                {
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(folders))
                        key.SetValue("BS8666_XmlPath", barList);
                    // Loading without a path is expected to take the bar list path from the
                    // BS8666_XmlPath value under that key.
                    host.Manager.LoadXMLConfig();
                    Assert.Equal(barList, host.Manager.MmConfigManager.XMLFileName);
                }
                finally
                {
                    registry.Restore();
                }
            }
        }

        [Fact]
        public void SodScaleFactorKeepsItsDecimalPointUnderACommaCulture()
        {
            using (var host = new DataManagerHost())
            {
                var config = new XmlDocument();
                config.Load(host.ConfigFile);
                ((XmlElement)config.SelectSingleNode("Configuration/SOD/SODScaleFactor")).SetAttribute("UserVal", "0.5");
                config.Save(host.ConfigFile);
                // The configuration is reloaded before the culture changes, so only the read in
                // GetSODConfig runs under the comma culture.
                host.Manager.LoadXMLConfig(host.ConfigFile);
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // In de-DE the comma is the decimal separator, so a parse that followed the
                // current culture would not give 0.5.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    var sodConfig = new MmSODConfig();
                    host.Manager.GetSODConfig(ref sodConfig);
                    Assert.Equal(0.5, sodConfig.SODScaleFactor);
                }
                finally
                {
                    // The culture is restored so that later work on this thread runs under its
                    // original culture.
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }
    }
}
