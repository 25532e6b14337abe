/*
 * Stores a height in inches, together with whether it is measured up from the groundline or down
 * from the pole tip, and whether it was measured or estimated. Feet and meters are computed views
 * over the inch value. AbsHeightInches and SetAbsHeightFeet convert between the stored form and a
 * height above ground, using the pole length above groundline from an Analysis. Save and Restore
 * accept a custom block name, so one owner can hold several heights under different names.
 */
using System;

namespace LoadCalc
{
    public class HeightSpecification : Serializer
    {
        public enum MeasurementType
        {
            GROUNDLINE_UP,
            TIP_DOWN
        }
        public enum MeasurementAccuracy
        {
            MEASURED,
            ESTIMATED
        }
        public HeightSpecification()
        {
            Type = MeasurementType.GROUNDLINE_UP;
            Accuracy = MeasurementAccuracy.ESTIMATED;
            DistanceInFeet = 0.0;
        }
        public HeightSpecification Copy()
        {
            HeightSpecification hs = new HeightSpecification();
            hs.Type = Type;
            hs.Accuracy = Accuracy;
            hs.DistanceInInches = DistanceInInches;
            return hs;
        }

        public MeasurementType Type { get; set; }
        public MeasurementAccuracy Accuracy { get; set; }
        public double DistanceInInches {get;set;}
        public double DistanceInFeet { 
            get {
                return DistanceInInches / 12.0;
            }
            set {
                // Setting feet rewrites the inch value, so 10 ft becomes 120 inches.
                DistanceInInches = value * 12.0;
            }
        }
        public double DistanceInMeters
        {
            get
            {
                // Uses 39.3701 inches per meter, so a stored value of 39.3701 inches reads back as
                // 1 m.
                return DistanceInInches / 39.3701;
            }
            set
            {
                DistanceInInches = value * 39.3701;
            }
        }

        public override void Save(SerializationWriter pWriter)
        {
            Save(pWriter, this.SerializationKey);
        }
        /// <summary>
        /// Called with a custom key such as StrutHeight, so a second height in the same parent
        /// block can be told apart from the one saved under the default name.
        /// </summary>
        public void Save(SerializationWriter pWriter, string pSeriaizationKey)
        {
            pWriter.StartBlock(pSeriaizationKey);
            pWriter.SetAttr("Dist", DistanceInInches.ToString());
            pWriter.SetAttr("Type", Type.ToString());
            pWriter.SetAttr("Accuracy", Accuracy.ToString());
            pWriter.EndBlock();
        }
        public override void Restore(SerializationReader pReader)
        {
            Restore(pReader, this.SerializationKey);
        }
        public void Restore(SerializationReader pReader, string pSeriaizationKey)
        {
            while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == pSeriaizationKey))
                pReader.Read();

            DistanceInInches = pReader.GetAttrDouble("Dist");
            Type = (MeasurementType)Enum.Parse(typeof(MeasurementType), pReader.GetAttr("Type"));
            // Accuracy is optional. When it is absent or empty, the current value stays, which is
            // ESTIMATED for a fresh object.
            string lAccuracy = pReader.GetAttr("Accuracy");
            if (lAccuracy != null && lAccuracy.Length > 0)
            {
                Accuracy = (MeasurementAccuracy)Enum.Parse(typeof(MeasurementAccuracy), lAccuracy);
            }
            // Steps off this block's start, so a later scan for another block with the same name
            // does not stop here again.
            pReader.Read();
        }

        public double AbsHeightInches(Analysis pAnalysis)
        {
            // Tip-down values count from the top. With 480 inches above groundline, a tip-down
            // distance of 24 gives 456.
            if (Type == MeasurementType.GROUNDLINE_UP)
                return DistanceInInches;
            else
                return pAnalysis.LengthAboveGroundlineIn - DistanceInInches;
        } 
        public double AbsHeightFeet(Analysis pAnalysis)
        {
            return AbsHeightInches(pAnalysis) / 12.0;
        }
        public void SetAbsHeightInches(Analysis pAnalysis, double pHeightInIn)
        {
            SetAbsHeightFeet(pAnalysis, (pHeightInIn / 12.0));
        }
        public void SetAbsHeightFeet(Analysis pAnalysis, double pHeightInFt)
        {
            // The inverse of AbsHeightInches, keeping the current Type. For 38 ft over a 480-inch
            // length, it stores 24 inches when TIP_DOWN and 456 when GROUNDLINE_UP.
            if (Type == MeasurementType.GROUNDLINE_UP)
                DistanceInInches = pHeightInFt * 12.0;
            else
                DistanceInInches = pAnalysis.LengthAboveGroundlineIn - (pHeightInFt * 12.0);
        }
    }
}
