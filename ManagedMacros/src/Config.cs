/*
 * Registers two object context menus with AutoCAD while the plugin is loaded, and holds the
 * plugin's settings, which are persisted through the Serializer base class. Config.Load replaces
 * the static Instance with the loaded object, and Save writes it back to SavePath. Members marked
 * XmlIgnore are not serialized and hold the envelopes being worked on, including the currently
 * selected Envelope. UpdateEnvelopes takes the selected envelope's first bar and covers and either
 * refreshes the existing envelopes or recreates them from those values.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using ManagedMacros.Common;

namespace ManagedMacros
{
    public class AppPlugin : IExtensionApplication
    {
        private ContextMenu barMenu = new ContextMenu("Split Range...", "Cads_RC_TaperedRange");
        private ContextMenu polyMenu = new ContextMenu("Area Detailer...", "Cads_RC_TaperedRange");

        void IExtensionApplication.Initialize()
        {
            Application.AddObjectContextMenuExtension(RXObject.GetClass(typeof(BlockReference)), barMenu);
            Application.AddObjectContextMenuExtension(RXObject.GetClass(typeof(Curve)), polyMenu);
        }

        /// <summary>
        /// Removes the same menu instances that Initialize added, so barMenu and polyMenu must stay
        /// the same objects for the plugin's lifetime.
        /// </summary>
        void IExtensionApplication.Terminate()
        {
            Application.RemoveObjectContextMenuExtension(RXObject.GetClass(typeof(BlockReference)), barMenu);
            Application.RemoveObjectContextMenuExtension(RXObject.GetClass(typeof(Curve)), polyMenu);
        }
    }

    public class Config : Serializer<Config>
    {
        public bool Save()
        {
            return Save(SavePath);
        }

        public static Config Load()
        {
            Instance = Load(LoadPath);
            return Instance;
        }

        /// <summary>
        /// Each style list filters the Style values with its predicate. NT and LT allow every style
        /// except Edited, VT also excludes LinearTapered, and SI allows only Non_Tapered.
        /// </summary>
        public static Dictionary<string, Style> NTStyles => Utility.AsDictionary<Style>(x => x != Style.Edited, true);

        public static Dictionary<string, Style> LTStyles => Utility.AsDictionary<Style>(x => x != Style.Edited, true);

        public static Dictionary<string, Style> VTStyles => Utility.AsDictionary<Style>(x => (x != Style.Edited && x != Style.LinearTapered), true);

        public static Dictionary<string, Style> SIStyle => Utility.AsDictionary<Style>(x => x == Style.Non_Tapered, true);

        // SETTINGS
        public bool KeepCoverLines { get; set; }
        public bool UnscheduledBars { get; set; }
        public bool AutoPlaceBar { get; set; }
        public bool AllowLabelRotation { get; set; }
        public bool AutoPlaceRange { get; set; }
        public bool AddBarLabel { get; set; }
        public bool AutoPlaceLabel { get; set; }
        public bool GroupLabels { get; set; }
        public bool AddBarReference { get; set; }
        public bool AddBarLeader { get; set; }
        public Style Non_TaperedStyle { get; set; }
        public Style LinearTaperedStyle { get; set; }
        public Style VaryingTaperedStyle { get; set; }

        // OTHER
        public bool CalculateEnvelopes { get; set; }
        public string HighlightColor { get; set; }
        public MinMax Spacing { get; set; }
        public RcEnvelope.Params Params { get; set; }
        public RcEnvelope.Cover Covers { get; set; }
        [XmlIgnore] public RcEnvelopeCollection<Envelope> Envelopes { get; set; }
        [XmlIgnore] public Envelope Envelope { get; set; }
        [XmlIgnore] public int Index { get; set; }
        [XmlIgnore] public Dictionary<string, Style> StyleItems
        {
            get
            {
                // A null Envelope makes the switch value null, which falls to the default arm and
                // returns NTStyles.
                return Envelope?.RangeType switch
                {
                    Range.Linear => LTStyles,
                    Range.Varying => VTStyles,
                    Range.Non_Tapered => SIStyle,
                    _ => NTStyles,
                };
            }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and this one leaves every
        /// setting at its default value. The bool overload sets the working defaults, and its
        /// argument is never read.
        /// </summary>
        public Config() { }
        public Config(bool init)
        {
            // SET SETTINGS
            KeepCoverLines = false;
            UnscheduledBars = false;
            AutoPlaceBar = true;
            AllowLabelRotation = false;
            AutoPlaceRange = true;
            AddBarLabel = true;
            AutoPlaceLabel = true;
            GroupLabels = false;
            AddBarReference = false;
            AddBarLeader = true;
            Non_TaperedStyle = Style.Non_Tapered;
            LinearTaperedStyle = Style.Non_Tapered;
            VaryingTaperedStyle = Style.Non_Tapered;

            // SET OTHERS
            CalculateEnvelopes = false;
            Spacing = new MinMax(100, 2000, 100);
            Params = new RcEnvelope.Params(true);
            Covers = new RcEnvelope.Cover(true);
            HighlightColor = "Cyan";
        }

        /// <summary>
        /// Returns without doing anything when no envelope is selected.
        /// </summary>
        public void UpdateEnvelopes(bool applyToAll = false, bool fullUpdate = false)
        {
            if (Envelope is null)
                return;

            // The bar and covers are copied from the selection before any clearing, so the
            // selected values survive a full update.
            RcBar bar = new(Envelope.FirstBar);
            RcEnvelope.Cover cover = new(Envelope.Covers);

            // With no envelopes there are no values to propagate, so later copies are skipped
            // through null checks. Create also receives null in this case.
            if (Envelopes.Count == 0)
            {
                bar = null;
                cover = null;
            }

            if (fullUpdate)
                Envelopes.Clear(false);

            if (applyToAll)
            {
                if (fullUpdate)
                {
                    // Recreates the whole collection from the captured bar and cover. Envelope is
                    // not reassigned on this path.
                    Envelopes.Create(bar, cover);
                    return;
                }

                foreach (Envelope e in Envelopes)
                {
                    // The selected envelope is the source of the values, so it is not copied onto.
                    // It is still updated along with the others.
                    if (!ReferenceEquals(e, Envelope))
                    {
                        bar.CopyTo(e.FirstBar, false);
                        cover.CopyTo(e.Covers);
                    }
                    e.Update();
                }
            }
            else
            {
                if (fullUpdate)
                {
                    // Recreates the envelopes with no seed values and makes the first one the
                    // selection. The captured values are then copied onto it, unless the
                    // collection was empty before the update.
                    Envelopes.Create(null, null);
                    Envelope = Envelopes[0];
                    bar?.CopyTo(Envelope.FirstBar, false);
                    cover?.CopyTo(Envelope.Covers);
                }
                Envelope.Update();
            }
        }
    }
}
