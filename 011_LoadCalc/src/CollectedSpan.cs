/*
 * Holds one span run collected on a pole: a type key and size key resolved against either the span
 * catalog or the drop catalog of a LoadCase, plus a count, a construction style, an insulator
 * label, an attachment height and a list of bays. Each bay is a distance and bearing pair.
 * TestValid checks the keys, the count and the bay lengths, and MeanAngleDegrees gives the average
 * direction of the bays. Save writes the span block, then its height, then a nested Bays block
 * whose Count attribute tells Restore how many pairs to read back, in the same order.
 */
using System;
using System.Collections.Generic;

namespace LoadCalc
{
    // where Loads get collected
    //
    public class CollectedSpan : Serializer
    {
        /// <summary>
        /// Values are stored by member name. A saved name that no longer matches a member falls
        /// back to ON_POLE on restore.
        /// </summary>
        public enum ConstructionCode
        {
            ON_POLE,
            CROSSARM_X1,
            CROSSARM_X2,
            ALLEY_ARM_X1,
            ALLEY_ARM_X2,
            COMM_ARM,
            DAVIT,
            EXTENSION
        }

        public string SpanTypeKey { get; set; }
        public string SpanSizeKey { get; set; }
        public int Count { get; set; }
        public ConstructionCode Construction { get; set; }
        public string Insulator  { get; set; }
        public string Owner { get; set; }
        public string Aux { get; set; }
        /// <summary>
        /// Order matters: the list is saved and restored as written, and MeanAngleDegrees averages
        /// over every entry.
        /// </summary>
        public List<DistanceBearingPair> DistancesAndBearings = new List<DistanceBearingPair>();



        public HeightSpecification HeightSpecification = new HeightSpecification();

        public CollectedSpan()
        {
            SpanTypeKey = System.String.Empty;
            SpanSizeKey = System.String.Empty;
            Count = 0;
            Construction = ConstructionCode.ON_POLE;
            // Placeholder label. Restore keeps it when the file has no Insulator attribute or an
            // empty one.
            Insulator = "Unset";
            Owner = System.String.Empty;
            Aux = System.String.Empty;
        }

        // New Span 
        //
        public CollectedSpan(LoadCase.SpanTemplate pTemplate)
        {
            // The type key comes from the template's parent collection name, which is the key
            // TestValid later looks up. The bay list starts empty.
            SpanTypeKey = pTemplate.Parent.Name;
            SpanSizeKey = pTemplate.SizeKey;
            Count = 1;
            Construction = ConstructionCode.ON_POLE;
            Insulator = "Unset";
            HeightSpecification.DistanceInInches = pTemplate.DefaultHeight.DistanceInInches;
            HeightSpecification.Type = pTemplate.DefaultHeight.Type;
            Owner = System.String.Empty;
            Aux = System.String.Empty;
        }

        // copy
        //
        public CollectedSpan(CollectedSpan pOriginal)
        {
            SpanTypeKey = pOriginal.SpanTypeKey;
            SpanSizeKey = pOriginal.SpanSizeKey;
            Count = pOriginal.Count;
            Construction = pOriginal.Construction;
            Insulator = pOriginal.Insulator;
            HeightSpecification.DistanceInInches = pOriginal.HeightSpecification.DistanceInInches;
            HeightSpecification.Type = pOriginal.HeightSpecification.Type;
            Owner = pOriginal.Owner;
            Aux = pOriginal.Aux;

            // Each bay is duplicated with Copy, so the new span owns separate pairs and heights.
            foreach (DistanceBearingPair dbp in pOriginal.DistancesAndBearings)
            {
                DistancesAndBearings.Add(dbp.Copy());
            }
        }

        public void TestValid(LoadCase pLoadCase)
        {
            LoadCase.SpanTemplateCollection ct;
            // Spans and drops share one key space here. The span catalog is tried first and, on a
            // miss, the drop catalog. ct ends up as whichever collection matched and is used for
            // the size check.
            if (SpanTypeKey == null ||  
                (pLoadCase.AvaliableSpans.TryGet(SpanTypeKey, out ct) == false && 
                 pLoadCase.AvaliableDrops.TryGet(SpanTypeKey, out ct) == false))
                throw new System.Exception("SpanTypeKey invalid");

            if (SpanSizeKey == null || ct.ContainsKey(SpanSizeKey) == false)
                throw new System.Exception("SpanSizeKey invalid");

            if (Count < 1)
                throw new System.Exception("Span count invalid");

            // Every bay must have a positive length. An empty bay list passes this loop.
            foreach (DistanceBearingPair dbp in DistancesAndBearings)
            {
                if (dbp.DistanceFt <= 0.0)
                    throw new System.Exception("SpanLength too short");
            }
        }

        /// <summary>
        /// Averages the bearings as unit vectors rather than as plain numbers, so 350 and 10
        /// degrees give 0, not 180. Atan2 returns a value from -180 to 180, so a single bay at 270
        /// comes back as -90. With no bays, both sums are divided by a zero count and the result is
        /// NaN.
        /// </summary>
        public double MeanAngleDegrees()
        {
            double sumx = 0.0;
            double sumy = 0.0;
            int count = 0;
            foreach (DistanceBearingPair dbp in DistancesAndBearings)
            {
                double r = dbp.BearingRadians();
                sumx += Math.Cos(r);
                sumy += Math.Sin(r);
                count++;
            }
            return Math.Atan2(sumy / count, sumx / count) * 180.0 / Math.PI;
        }

        public override string ToString()
        {
            return SpanTypeKey + " - " + SpanSizeKey;
        }

        public override void Save(SerializationWriter pWriter)
        {
            pWriter.StartBlock(SerializationKey);
            pWriter.SetAttr("SpanType", SpanTypeKey.ToString());
            pWriter.SetAttr("SpanSize", SpanSizeKey.ToString());
            pWriter.SetAttr("Count", Count.ToString());
            pWriter.SetAttr("Construction", Construction.ToString());
            pWriter.SetAttr("Insulator", Insulator.ToString());
            pWriter.SetAttr("Owner", Owner.ToString());
            pWriter.SetAttr("Aux", Aux.ToString());
            HeightSpecification.Save(pWriter);
            
            // Nested block whose Count attribute tells Restore how many pair blocks follow.
            pWriter.StartBlock("Bays");
            pWriter.SetAttr("Count", DistancesAndBearings.Count.ToString());
            foreach (DistanceBearingPair dbp in DistancesAndBearings)
                dbp.Save(pWriter);
            pWriter.EndBlock();

            pWriter.EndBlock();
        }

        public override void Restore(SerializationReader pReader)
        {
            while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == this.SerializationKey))
                pReader.Read();

            SpanTypeKey = pReader.GetAttr("SpanType");
            SpanSizeKey = pReader.GetAttr("SpanSize");
            Count = pReader.GetAttrInt("Count");
            try
            {
                // A missing attribute leaves Construction unchanged. A name that fails to parse
                // drops into the catch, which resets Construction to ON_POLE.
                string cString = pReader.GetAttr("Construction");
                if (cString != null)
                    Construction = (ConstructionCode)Enum.Parse(typeof(ConstructionCode), cString);
            }
            catch 
            {
                Construction = ConstructionCode.ON_POLE;
            }
            try
            {
                string si = pReader.GetAttr("Insulator");
                if (si != null && si != string.Empty)
                    Insulator = si; 
            }
            catch 
            {
                Insulator = "Unset";
            }
            Owner = pReader.GetAttr("Owner");
            Aux = pReader.GetAttr("Aux");
            HeightSpecification.Restore(pReader);
            // After the height is restored, the reader is still inside the span block. This scan
            // advances to the Bays block so its Count can be read.
            while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == "Bays"))
                pReader.Read();

            // The list is cleared so that restoring into a used object does not append to old
            // bays. Each pair then scans forward to its own block.
            DistancesAndBearings.Clear();
            int howMany = pReader.GetAttrInt("Count");
            for (int i = 0; i < howMany; i++)
            {
                DistanceBearingPair dbp = new DistanceBearingPair(0,0);
                dbp.Restore(pReader);
                DistancesAndBearings.Add(dbp);
            }
        }
    }
}
