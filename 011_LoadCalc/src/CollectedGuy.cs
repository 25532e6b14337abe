/*
 * Holds one guy collected on a pole: its kind, a catalog key checked against the LoadCase, an
 * attachment height, a lead distance and bearing, and a strut height for sidewalk guys. Save and
 * Restore are written out by hand rather than inherited. They must visit the child blocks in the
 * same order: main height, then the strut height only for SIDEWALK, then the distance and bearing
 * pair.
 */
using System;

namespace LoadCalc
{
    public class CollectedGuy : Serializer
    {
        public enum GuyType
        {
            DOWN, SIDEWALK, SPAN_HEAD, PUSHBRACE
        }

        public GuyType Type { get; set; }
        public string Key { get; set; }
        public string Owner { get; set; }
        public string Aux { get; set; }

        public HeightSpecification HeightSpecification = new HeightSpecification();
        /// <summary>
        /// Defaults to 10 ft, stored as 120 inches measured from the groundline. Restore replaces
        /// it only for SIDEWALK guys, so every other type keeps this value.
        /// </summary>
        public HeightSpecification StrutHeightSpecification = new HeightSpecification() { DistanceInFeet = 10.0, Type = HeightSpecification.MeasurementType.GROUNDLINE_UP };
        public DistanceBearingPair DistanceAndBearing = new DistanceBearingPair(0, 0);

        public CollectedGuy()
        {
            Key = System.String.Empty;
            Type = GuyType.DOWN;
            Aux = System.String.Empty;
            Owner = System.String.Empty;
        }

        // copy
        //
        public CollectedGuy(CollectedGuy pOriginal)
        {
            Key = pOriginal.Key;
            Type = pOriginal.Type;

            HeightSpecification.DistanceInInches = pOriginal.HeightSpecification.DistanceInInches;
            HeightSpecification.Type = pOriginal.HeightSpecification.Type;

            // New height and pair objects are built, so the copy shares no mutable state with the
            // original.
            DistanceAndBearing = new DistanceBearingPair(pOriginal.DistanceAndBearing.DistanceFt, pOriginal.DistanceAndBearing.BearingDeg);
            Owner = pOriginal.Owner;
            Aux = pOriginal.Aux;
        }

        public void TestValid(LoadCase pLoadCase)
        {
            // An unknown key is rejected unless the guy is a PUSHBRACE or the guy catalog's
            // cAllowBlankKey is set.
            if ( ! pLoadCase.AvailableGuys.ContainsKey(Key) && (Type != GuyType.PUSHBRACE && ! pLoadCase.AvailableGuys.cAllowBlankKey))
                throw new System.Exception("Invalid guy key : \"" + Key + "\"");
        }

        public override string ToString()
        {
            return Type.ToString() + " " + Key;
        }
        public override void Save(SerializationWriter pWriter)
        {
            pWriter.StartBlock(SerializationKey);
            pWriter.SetAttr("Type", Type.ToString());
            pWriter.SetAttr("Key", Key);
            pWriter.SetAttr("Owner", Owner);
            pWriter.SetAttr("Aux", Aux);
            HeightSpecification.Save(pWriter);
            // StrutHeight is written only for SIDEWALK. Restore uses the Type it has just read to
            // decide whether to look for this block, so Type must be written before this point.
            if (Type == GuyType.SIDEWALK)
            {
                StrutHeightSpecification.Save(pWriter, "StrutHeight");
            }
            DistanceAndBearing.Save(pWriter);

            pWriter.EndBlock();
        }

        public override void Restore(SerializationReader pReader)
        {
            while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == this.SerializationKey))
                pReader.Read();
            
            // Enum.Parse throws when Type is missing or is not a GuyType name, so a bad value
            // aborts the whole restore.
            Type = (GuyType)Enum.Parse(typeof(GuyType), pReader.GetAttr("Type"));

            Key = pReader.GetAttr("Key");
            Owner = pReader.GetAttr("Owner");
            Aux = pReader.GetAttr("Aux");
            HeightSpecification.Restore(pReader);
            if (Type == GuyType.SIDEWALK)
            {
                StrutHeightSpecification.Restore(pReader, "StrutHeight");
            }
            DistanceAndBearing.Restore(pReader);
        }
    }
}
