/*
 * Describes one load case of a schema and how it is saved and read back. The load case holds
 * engine settings as name/value text and a catalogue of span, drop and equipment types, each a
 * keyed list of sizes, plus guy templates keyed by Key. A collected span finds its template in two
 * steps: first its type, then its size. Saving writes the case's own values as attributes, then
 * the settings block, spans, drops, equipment and guys in that order. Restoring walks forward
 * through the reader in the same order, so the two methods must change together.
 */
using System;
using System.Collections.Generic;

namespace LoadCalc
{
    /// <summary>
    /// One analysis environment of a schema: the engine settings as name/value text
    /// (AnalysisEnvironment) and the catalogue of spans, drops, equipment and guys a collected pole
    /// may use. A case with SameAs set shares the catalogue of the named case.
    /// </summary>
    public class LoadCase : Serializer
    {
        /// <summary>
        /// Key of the case in Schema.LoadCases, and the name another case's SameAs refers to.
        /// </summary>
        public string Name { get; set; }
        public string Aux { get; set; }
        /// <summary>
        /// Empty means the case uses its own catalogue; otherwise ModelGenerator.GetLoadCase swaps
        /// this case for the one named here.
        /// </summary>
        public string SameAs { get; set; }

        /// <summary>
        /// Written twice on save: as attributes of the case's block by SaveAttrs and as Setting
        /// blocks by SaveChildren. RestoreChildren fills it only from the Setting blocks.
        /// </summary>
        public Dictionary<string, string> AnalysisEnvironment = new Dictionary<string, string>();

        /// <summary>
        /// Keyed by the collection's Name, which a CollectedSpan's SpanTypeKey must match.
        /// </summary>
        public KeyedList<SpanTemplateCollection> AvaliableSpans = new KeyedList<SpanTemplateCollection>("AvaliableSpans", c => c.Name);
        public KeyedList<SpanTemplateCollection> AvaliableDrops = new KeyedList<SpanTemplateCollection>("AvaliableDrops", c => c.Name);
        public KeyedList<EquipmentTemplateCollection> AvailableEquipment = new KeyedList<EquipmentTemplateCollection>("AvailableEquipment", c => c.Name);
        /// <summary>
        /// Keyed by GuyTemplate.Key; AddGuy looks collected guys up here.
        /// </summary>
        public GuyTemplateCollection AvailableGuys = new GuyTemplateCollection();

        /// <summary>
        /// Empty strings rather than null, so a fresh case passes the SameAs != string.Empty test
        /// as having no link.
        /// </summary>
        public LoadCase()
        {
            Name = string.Empty;
            Aux = string.Empty;
            SameAs = string.Empty;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The span or drop template a collected span names: its type among spans, then among
        /// drops, then its size within that type.
        /// </summary>
        public SpanTemplate GetSpanOrDropTemplate(CollectedSpan pSpan)
        {
            SpanTemplateCollection lCollection;
            // Spans are searched before drops, and drops only when spans miss. A type name listed
            // in both therefore resolves to the span type.
            if (!AvaliableSpans.TryGet(pSpan.SpanTypeKey, out lCollection) && !AvaliableDrops.TryGet(pSpan.SpanTypeKey, out lCollection))
                throw new Exception("Span type \"" + pSpan.SpanTypeKey + "\" not found in load case " + Name);
            SpanTemplate lTemplate;
            // The type's collection is keyed by SizeKey, so SpanSizeKey must match a size's
            // SizeKey exactly.
            if (!lCollection.TryGet(pSpan.SpanSizeKey, out lTemplate))
                throw new Exception("Span size \"" + pSpan.SpanSizeKey + "\" not found in span type " + pSpan.SpanTypeKey);
            return lTemplate;
        }

        /// <summary>
        /// The case's own values and every environment setting, as attributes of the current block.
        /// </summary>
        public void SaveAttrs(SerializationWriter pWriter)
        {
            pWriter.SetAttr("Name", Name);
            pWriter.SetAttr("Aux", Aux);
            pWriter.SetAttr("SameAs", SameAs);
            // Every setting becomes an attribute beside Name, Aux and SameAs on the same block.
            foreach (KeyValuePair<string, string> lPair in AnalysisEnvironment)
                pWriter.SetAttr(lPair.Key, lPair.Value);
        }

        /// <summary>
        /// RestoreChildren reads these blocks in exactly this order, since the reader only moves
        /// forward.
        /// </summary>
        public override void SaveChildren(SerializationWriter pWriter)
        {
            pWriter.StartBlock("AnalysisEnvironment");
            pWriter.SetAttr("Count", AnalysisEnvironment.Count.ToString());
            foreach (KeyValuePair<string, string> lPair in AnalysisEnvironment)
            {
                pWriter.StartBlock("Setting");
                pWriter.SetAttr("Key", lPair.Key);
                pWriter.SetAttr("Value", lPair.Value);
                pWriter.EndBlock();
            }
            pWriter.EndBlock();
            AvaliableSpans.Save(pWriter);
            AvaliableDrops.Save(pWriter);
            AvailableEquipment.Save(pWriter);
            AvailableGuys.Save(pWriter);
        }

        public override void RestoreChildren(SerializationReader pReader)
        {
            // Skips forward to the settings block, because attributes are read from the block the
            // reader stands on.
            while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == "AnalysisEnvironment"))
                pReader.Read();
            // GetAttrInt throws FormatException when Count is missing, before the dictionary is
            // cleared.
            int lCount = pReader.GetAttrInt("Count");
            AnalysisEnvironment.Clear();
            for (int i = 0; i < lCount; i++)
            {
                // Steps off the block just read, whether the settings block or the previous
                // Setting. Without it the search below would match the same Setting again.
                pReader.Read();
                while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == "Setting"))
                    pReader.Read();
                // Assigning through the indexer means a repeated Key keeps the last value instead
                // of throwing.
                AnalysisEnvironment[pReader.GetAttr("Key")] = pReader.GetAttr("Value");
            }
            AvaliableSpans.Restore(pReader);
            AvaliableDrops.Restore(pReader);
            AvailableEquipment.Restore(pReader);
            AvailableGuys.Restore(pReader);
        }

        /// <summary>
        /// A symbol token "R,G,B,text" as built by the configuration: the colour a type is drawn
        /// in and its short label. A token whose colour does not parse is drawn silver.
        /// </summary>
        public class SymbolDef
        {
            /// <summary>
            /// Kept whenever the first three parts of the token do not all parse as integers.
            /// </summary>
            public System.Drawing.Color Color = System.Drawing.Color.Silver;
            public string Text = string.Empty;

            public SymbolDef(string pToken)
            {
                // Splitting into at most four parts lets the label keep its own commas. For
                // example, "255,0,0,Pri, 3ph" gives colour 255,0,0 and label "Pri, 3ph". A null
                // token acts as empty: one part, silver, no label.
                string[] lParts = (pToken ?? string.Empty).Split(new char[] { ',' }, 4);
                int lR, lG, lB;
                // Color.FromArgb throws ArgumentException for a component outside 0–255.
                if (lParts.Length >= 3 && Int32.TryParse(lParts[0], out lR) && Int32.TryParse(lParts[1], out lG) && Int32.TryParse(lParts[2], out lB))
                    Color = System.Drawing.Color.FromArgb(lR, lG, lB);
                // A token with only three parts, such as "1,2,3", sets the colour but leaves the
                // label empty.
                if (lParts.Length == 4)
                    Text = lParts[3];
            }

            public override string ToString()
            {
                // Writes the same "R,G,B,text" form the constructor parses, so a saved Symbol
                // reads back unchanged. The default writes "192,192,192," and restores as silver
                // with an empty label.
                return Color.R + "," + Color.G + "," + Color.B + "," + Text;
            }
        }

        /// <summary>
        /// What a span or equipment type holds beside its sizes: its name, symbol and owners.
        /// </summary>
        public abstract class TypeTemplateCollection<T> : KeyedList<T> where T : Serializer, new()
        {
            /// <summary>
            /// Key of this type in the case's keyed lists.
            /// </summary>
            public string Name = string.Empty;
            public SymbolDef Symbol = new SymbolDef(string.Empty);
            public List<string> AvailableOwners = new List<string>();

            protected TypeTemplateCollection(string pBlockName, Func<T, string> pKeyOf) : base(pBlockName, pKeyOf)
            {
            }

            public override string ToString()
            {
                return Name;
            }

            /// <summary>
            /// Name and Symbol travel as attributes; the owner list travels as a child block.
            /// </summary>
            protected override void SaveAttrs(SerializationWriter pWriter)
            {
                pWriter.SetAttr("Name", Name);
                pWriter.SetAttr("Symbol", Symbol.ToString());
            }

            protected override void RestoreAttrs(SerializationReader pReader)
            {
                Name = pReader.GetAttr("Name");
                Symbol = new SymbolDef(pReader.GetAttr("Symbol"));
            }

            /// <summary>
            /// Derived classes call this first and append their own blocks, and restore in the same
            /// order.
            /// </summary>
            public override void SaveChildren(SerializationWriter pWriter)
            {
                SaveStrings(pWriter, "AvailableOwners", AvailableOwners);
            }

            public override void RestoreChildren(SerializationReader pReader)
            {
                RestoreStrings(pReader, "AvailableOwners", AvailableOwners);
            }
        }

        /// <summary>
        /// One span or drop type (for example a conductor family): its symbol, owners and
        /// insulators, and its sizes keyed by SizeKey.
        /// </summary>
        public class SpanTemplateCollection : TypeTemplateCollection<SpanTemplate>
        {
            public List<string> AvailableInsulators = new List<string>();

            /// <summary>
            /// Sizes are keyed by SizeKey, matched against CollectedSpan.SpanSizeKey.
            /// </summary>
            public SpanTemplateCollection() : base("SpanTemplateCollection", t => t.SizeKey)
            {
            }

            public override void Add(SpanTemplate pItem)
            {
                // Set before adding, so every size added this way can reach its type's name,
                // symbol and insulators.
                pItem.Parent = this;
                base.Add(pItem);
            }

            public override void SaveChildren(SerializationWriter pWriter)
            {
                base.SaveChildren(pWriter);
                SaveStrings(pWriter, "AvailableInsulators", AvailableInsulators);
            }

            public override void RestoreChildren(SerializationReader pReader)
            {
                base.RestoreChildren(pReader);
                RestoreStrings(pReader, "AvailableInsulators", AvailableInsulators);
            }
        }

        /// <summary>
        /// One wire size: diameter, weight, drag and the design tension by span length.
        /// </summary>
        public class SpanTemplate : Serializer
        {
            public SpanTemplateCollection Parent;

            public string SizeKey { get; set; }
            public string Description { get; set; }
            public string Aux { get; set; }
            public double WindDragCoefficient { get; set; }
            public double CrossSectionIn { get; set; }
            public double WeightPerLinearInchLbs { get; set; }

            /// <summary>
            /// Saved as the first child block and restored first.
            /// </summary>
            public HeightSpecification DefaultHeight = new HeightSpecification();

            /// <summary>
            /// Span length in feet to tension in pounds.
            /// </summary>
            public SortedList<double, double> TensionTable = new SortedList<double, double>();

            public SpanTemplate()
            {
                SizeKey = string.Empty;
                Description = string.Empty;
                Aux = string.Empty;
                // A drag factor of 1 unless the catalogue sets another.
                WindDragCoefficient = 1.0;
            }

            /// <summary>
            /// Straight-line interpolation between the two nearest lengths of the table; lengths
            /// outside it take the nearest end's tension, and an empty table gives 0.
            /// </summary>
            public double GetTensionValueAtLengthInFeet(double pLengthFt)
            {
                // SortedList keeps keys ascending and unique, so neighbouring lengths always
                // differ and the division below never divides by zero.
                IList<double> lLengths = TensionTable.Keys;
                IList<double> lTensions = TensionTable.Values;
                if (lLengths.Count == 0)
                    return 0.0;
                // At or below the shortest length, the first tension applies unchanged.
                if (pLengthFt <= lLengths[0])
                    return lTensions[0];
                // Stops at the first length at or above the request and interpolates from the one
                // before it. For example, with {100: 1000, 200: 1500}, a request of 150 gives
                // fraction 0.5 and a tension of 1250.
                for (int i = 1; i < lLengths.Count; i++)
                {
                    if (pLengthFt <= lLengths[i])
                    {
                        double lFraction = (pLengthFt - lLengths[i - 1]) / (lLengths[i] - lLengths[i - 1]);
                        return lTensions[i - 1] + lFraction * (lTensions[i] - lTensions[i - 1]);
                    }
                }
                // Beyond the longest length, the last tension holds; in the example, 300 gives
                // 1500.
                return lTensions[lTensions.Count - 1];
            }

            public override string ToString()
            {
                return SizeKey;
            }

            public override void SaveChildren(SerializationWriter pWriter)
            {
                DefaultHeight.Save(pWriter);
                pWriter.StartBlock("TensionTable");
                // Count tells RestoreChildren how many Point blocks to read.
                pWriter.SetAttr("Count", TensionTable.Count.ToString());
                foreach (KeyValuePair<double, double> lPoint in TensionTable)
                {
                    pWriter.StartBlock("Point");
                    pWriter.SetAttr("LengthFt", lPoint.Key.ToString());
                    pWriter.SetAttr("TensionLbs", lPoint.Value.ToString());
                    pWriter.EndBlock();
                }
                pWriter.EndBlock();
            }

            public override void RestoreChildren(SerializationReader pReader)
            {
                // Same order as SaveChildren: the height first, then the table.
                DefaultHeight.Restore(pReader);
                while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == "TensionTable"))
                    pReader.Read();
                int lCount = pReader.GetAttrInt("Count");
                TensionTable.Clear();
                for (int i = 0; i < lCount; i++)
                {
                    // Steps off the current block so the search finds the next Point, not the same
                    // one.
                    pReader.Read();
                    while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == "Point"))
                        pReader.Read();
                    // A repeated length keeps the last tension read.
                    TensionTable[pReader.GetAttrDouble("LengthFt")] = pReader.GetAttrDouble("TensionLbs");
                }
            }
        }

        /// <summary>
        /// One equipment type (transformers, streetlights, ...): its symbol, owners and sizes keyed
        /// by SizeKey.
        /// </summary>
        public class EquipmentTemplateCollection : TypeTemplateCollection<EquipmentTemplate>
        {
            /// <summary>
            /// Sizes are keyed by SizeKey, matched against CollectedEquipment.EquipmentSizeKey.
            /// </summary>
            public EquipmentTemplateCollection() : base("EquipmentTemplateCollection", t => t.SizeKey)
            {
            }

            public override void Add(EquipmentTemplate pItem)
            {
                // Links the size back to its type before it joins the list.
                pItem.Parent = this;
                base.Add(pItem);
            }
        }

        /// <summary>
        /// One equipment size: weight, offset from the pole and wind face.
        /// </summary>
        public class EquipmentTemplate : Serializer
        {
            public EquipmentTemplateCollection Parent;

            public string SizeKey { get; set; }
            public string Description { get; set; }
            public string Aux { get; set; }
            public double WeightPerUnitLbs { get; set; }
            /// <summary>
            /// Used as the equipment's gap from the pole in ModelGenerator.AddEquipment.
            /// </summary>
            public double OffestDistanceIn { get; set; }
            public double WindDragCoefficient { get; set; }
            /// <summary>
            /// AddEquipment turns this into a square face with sides of √area; for example, 144 in²
            /// gives a 12 in by 12 in face.
            /// </summary>
            public double WindAreaIn2 { get; set; }

            public HeightSpecification DefaultHeight = new HeightSpecification();

            public EquipmentTemplate()
            {
                SizeKey = string.Empty;
                Description = string.Empty;
                Aux = string.Empty;
                WindDragCoefficient = 1.0;
            }

            public override string ToString()
            {
                return SizeKey;
            }

            public override void SaveChildren(SerializationWriter pWriter)
            {
                DefaultHeight.Save(pWriter);
            }

            public override void RestoreChildren(SerializationReader pReader)
            {
                DefaultHeight.Restore(pReader);
            }
        }

        /// <summary>
        /// A guy assembly a collected guy can name: its key and its rated tension in pounds.
        /// </summary>
        public class GuyTemplate : Serializer
        {
            /// <summary>
            /// Matched against CollectedGuy.Key; when no template matches, AddGuy leaves the guy's
            /// rated strength unset.
            /// </summary>
            public string Key { get; set; }
            /// <summary>
            /// Written to the host guy as its RTS strength.
            /// </summary>
            public double Capacity { get; set; }
            public string Aux { get; set; }

            public GuyTemplate()
            {
                Key = string.Empty;
                Aux = string.Empty;
            }

            public override string ToString()
            {
                return Key;
            }
        }

        /// <summary>
        /// Guy templates by key; cAllowBlankKey lets a collected guy name a key that is not listed.
        /// </summary>
        public class GuyTemplateCollection : KeyedList<GuyTemplate>
        {
            /// <summary>
            /// Off by default; it stays off when the saved block lacks the attribute.
            /// </summary>
            public bool cAllowBlankKey = false;

            public GuyTemplateCollection() : base("AvailableGuys", t => t.Key)
            {
            }

            protected override void SaveAttrs(SerializationWriter pWriter)
            {
                // Written as "True" or "False", which Convert.ToBoolean reads back regardless of
                // case.
                pWriter.SetAttr("AllowBlankKey", cAllowBlankKey.ToString());
            }

            protected override void RestoreAttrs(SerializationReader pReader)
            {
                string lValue = pReader.GetAttr("AllowBlankKey");
                // A missing attribute gives null and leaves the flag off. Convert.ToBoolean throws
                // FormatException for text other than true or false.
                cAllowBlankKey = lValue != null && Convert.ToBoolean(lValue);
            }
        }
    }
}
