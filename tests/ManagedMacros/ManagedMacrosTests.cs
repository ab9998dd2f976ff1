/*
 * Tests the ManagedMacros plug-in against the AutoCAD host API. It covers registering and removing
 * context menus, sending a command on a menu click, saving and reloading Config, the style list
 * that follows the range type, and the OSL dialog reading values from RcLink. It also covers three
 * ways UpdateEnvelopes rebuilds bar envelopes, each starting from the same three-envelope
 * configuration built by ConfigWithEnvelopes. Menus, Config.Instance and RcLink.DialogEntries are
 * static, so tests that change them undo it in finally or by Terminate.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using ManagedMacros;
using ManagedMacros.Common;
using Xunit;
using Range = ManagedMacros.Common.Range;
using Style = ManagedMacros.Common.Style;

namespace Tests.ManagedMacros
{
    // Runs alone: the config test points the user's settings folder (XDG_CONFIG_HOME) at a temporary one.
    [CollectionDefinition(nameof(ManagedMacrosTests), DisableParallelization = true)]
    public class ManagedMacrosCollection { }

    // One class: the host's menus, Config.Instance and the OSL bridge are shared state.
    [Collection(nameof(ManagedMacrosTests))]
    public class ManagedMacrosTests
    {
        /// <summary>
        /// Returns the menus registered for the RX class of a type, or an empty list when there are
        /// none, so assertions can check for emptiness without a failed lookup.
        /// </summary>
        private static List<ContextMenuExtension> MenusOf(System.Type type) =>
            Application.ObjectContextMenus.TryGetValue(RXObject.GetClass(type), out var menus) ? menus : new List<ContextMenuExtension>();

        [Fact]
        public void PluginRegistersAndRemovesItsMenus()
        {
            IExtensionApplication plugin = new AppPlugin();
            plugin.Initialize();
            // After Initialize, BlockReference and Curve each have exactly one menu holding one
            // item.
            Assert.Equal("Split Range...", Assert.Single(Assert.Single(MenusOf(typeof(BlockReference))).MenuItems).Text);
            Assert.Equal("Area Detailer...", Assert.Single(Assert.Single(MenusOf(typeof(Curve))).MenuItems).Text);

            // Terminate must remove both menus. A left-over entry would break the Assert.Single
            // checks of the next test that initializes the plug-in.
            plugin.Terminate();
            Assert.Empty(MenusOf(typeof(BlockReference)));
            Assert.Empty(MenusOf(typeof(Curve)));
        }

        [Fact]
        public void MenuClickSendsTheCommand()
        {
            IExtensionApplication plugin = new AppPlugin();
            plugin.Initialize();
            try
            {
                List<string> commandLine = Application.DocumentManager.MdiActiveDocument.CommandLine;
                int sent = commandLine.Count;
                // The click appends one command string, trailing space included, to the active
                // document's command line. Only the lines added after the count in sent are
                // compared.
                MenusOf(typeof(Curve)).Single().MenuItems.Single().PerformClick();
                Assert.Equal(new[] { "Cads_RC_TaperedRange " }, commandLine.Skip(sent));
            }
            finally
            {
                // Terminate runs even on failure so the menus don't stay registered for other
                // tests.
                plugin.Terminate();
            }
        }

        [Fact]
        public void ConfigStartsFromDefaultsAndRoundTrips()
        {
            string home = System.Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Pointing XDG_CONFIG_HOME at a new random folder means Load finds no saved file and
            // starts from defaults.
            System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            try
            {
                Config config = Config.Load();
                // Load also makes the loaded object Config.Instance.
                Assert.Same(config, Config.Instance);
                Assert.Equal("Cyan", config.HighlightColor);
                Assert.True(config.AddBarLeader);
                Assert.Equal(new[] { 100d, 2000d, 100d }, new[] { config.Spacing.Min, config.Spacing.Max, config.Spacing.Step });

                config.HighlightColor = "Red";
                config.VaryingTaperedStyle = Style.VaryingTapered;
                config.Params.EnvelopeLayer = "ENV";
                config.Covers.Edge = 35;
                // Envelope is set before saving but loads back as null.
                config.Envelope = new Envelope();
                Assert.True(config.Save());

                // The second Load reads the saved file into a new object.
                Config loaded = Config.Load();
                Assert.NotSame(config, loaded);
                Assert.Equal("Red", loaded.HighlightColor);
                Assert.Equal(Style.VaryingTapered, loaded.VaryingTaperedStyle);
                Assert.Equal("ENV", loaded.Params.EnvelopeLayer);
                Assert.Equal(35, loaded.Covers.Edge);
                Assert.Null(loaded.Envelope);
            }
            finally
            {
                // The variable is restored and the folder removed even if an assertion fails.
                System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void StyleListFollowsTheRangeType()
        {
            Config config = new(true);
            string[] Styles(Range? type)
            {
                // Null clears the envelope; otherwise a new envelope with the given range type is
                // set.
                config.Envelope = type is null ? null : new Envelope { RangeType = type.Value };
                return config.StyleItems.Keys.ToArray();
            }

            // Linear allows all three styles, Varying drops Linear Tapered, Non_Tapered keeps only
            // Non Tapered, and with no envelope all three appear.
            Assert.Equal(new[] { "Non Tapered", "Linear Tapered", "Varying Tapered" }, Styles(Range.Linear));
            Assert.Equal(new[] { "Non Tapered", "Varying Tapered" }, Styles(Range.Varying));
            Assert.Equal(new[] { "Non Tapered" }, Styles(Range.Non_Tapered));
            Assert.Equal(new[] { "Non Tapered", "Linear Tapered", "Varying Tapered" }, Styles(null));
            // StyleItems maps the display text to its Style value.
            Assert.Equal(Style.VaryingTapered, config.StyleItems["Varying Tapered"]);
        }

        [Fact]
        public void OslDialogReturnsWhatTheBridgeSets()
        {
            // ConfigUI's OSL button: new OSLDialog().Show().
            System.Type type = typeof(Config).Assembly.GetType("ManagedMacros.OSLDialog");
            // The dialog is created by reflection, and the true argument lets Activator use a
            // non-public constructor.
            object dialog = System.Activator.CreateInstance(type, true);
            // These entries supply the values that Show reads into the StockLength and LapLength
            // fields.
            RcLink.DialogEntries["stockLength"] = 12000.0;
            RcLink.DialogEntries["lapLength"] = 450.0;
            try
            {
                type.GetMethod("Show").Invoke(dialog, null);
            }
            finally
            {
                // The entries are cleared in finally so they don't reach other tests.
                RcLink.DialogEntries.Clear();
            }
            Assert.Equal(12000.0, (double)type.GetField("StockLength").GetValue(dialog));
            Assert.Equal(450.0, (double)type.GetField("LapLength").GetValue(dialog));
        }

        private static Config ConfigWithEnvelopes()
        {
            Config config = new(true)
            {
                Envelopes = new RcEnvelopeCollection<Envelope>(new[] { (Range.Linear, 1000.0, 3000.0), (Range.Varying, 2100.0, 4000.0), (Range.Ignore, 500.0, 500.0) }),
            };
            // After Create, the second envelope is made active and alone gets centers 200, start
            // hook 100 and edge cover 50.
            config.Envelopes.Create(null, null);
            config.Envelope = config.Envelopes[1];
            config.Envelope.FirstBar.Centers = 200;
            config.Envelope.FirstBar.StartHook = 100;
            config.Envelope.Covers.Edge = 50;
            return config;
        }

        [Fact]
        public void ApplyToAllCopiesTheActiveBarAndCover()
        {
            // ConfigUI's "Apply to all" menu item: UpdateEnvelopes(true, false).
            Config config = ConfigWithEnvelopes();
            config.UpdateEnvelopes(true, false);

            // Apply to all copies the active bar and cover values into every envelope.
            Assert.All(config.Envelopes, e => Assert.Equal((200.0, 100.0, 50.0), (e.FirstBar.Centers, e.FirstBar.StartHook, e.Covers.Edge)));
            // Bar counts then come out as 5, 11 and 0, and each first bar's length equals its
            // envelope's second length: 3000, 4000 and 500.
            Assert.Equal(new[] { 5, 11, 0 }, config.Envelopes.Select(e => e.BarCount));
            Assert.Equal(new[] { 3000.0, 4000.0, 500.0 }, config.Envelopes.Select(e => e.FirstBar.Length));
            // Each envelope keeps its own FirstBar object rather than sharing the active one.
            Assert.NotSame(config.Envelopes[0].FirstBar, config.Envelopes[1].FirstBar);
        }

        [Fact]
        public void CellEditUpdatesOnlyTheActiveEnvelope()
        {
            // ConfigUI's grid cell edit: UpdateEnvelopes(false, false).
            Config config = ConfigWithEnvelopes();
            config.UpdateEnvelopes();

            // Only the active envelope is recounted to 11; the first keeps 0 bars and 0 centers.
            Assert.Equal(new[] { 0, 11, 0 }, config.Envelopes.Select(e => e.BarCount));
            Assert.Equal(0, config.Envelopes[0].FirstBar.Centers);
        }

        [Fact]
        public void UpdateButtonRebuildsWithTheActiveSettingsOnTheFirst()
        {
            // ConfigUI's Update button: UpdateEnvelopes(false, true).
            Config config = ConfigWithEnvelopes();
            Envelope active = config.Envelope;
            // The Update button replaces the envelopes with three new ones.
            config.UpdateEnvelopes(false, true);

            Assert.Equal(3, config.Envelopes.Count);
            // The old active envelope is gone, and the first new envelope becomes active with
            // centers 200 and 5 bars, while the second has none.
            Assert.DoesNotContain(active, config.Envelopes);
            Assert.Same(config.Envelopes[0], config.Envelope);
            Assert.Equal(200, config.Envelope.FirstBar.Centers);
            Assert.Equal(5, config.Envelope.BarCount);
            Assert.Equal(0, config.Envelopes[1].BarCount);
        }
    }
}
