/*
 * Describes one bay of a span or one guy lead: a distance in feet, a bearing in degrees, an
 * optional bay label, and two optional heights, midspan and delta, where null means not recorded.
 * SetLOL and BearingRadians keep bearings within one turn, and Copy makes a deep copy. Save and
 * Restore write a block whose Y flags tell the reader which optional height blocks follow.
 */
using System;

namespace LoadCalc
{
    public class DistanceBearingPair : Serializer
    {
        public string BayKey { get; set; }
        public double DistanceFt { get; set; }
        public double BearingDeg { get; set; }

        /// <summary>
        /// Null means no height was recorded for this bay. Save writes the flag and the child block
        /// only when a height is set.
        /// </summary>
        public HeightSpecification MidspanHeight = null;
        public HeightSpecification DeltaHeight = null;

        public DistanceBearingPair(double pDistanceFt = 0, double pBearingDeg = 0)
        {
            BayKey = System.String.Empty;
            DistanceFt = pDistanceFt;
            BearingDeg = pBearingDeg;
        }

        public DistanceBearingPair(string pBayKey, double pDistanceFt = 0, double pBearingDeg = 0)
        {
            BayKey = pBayKey;
            DistanceFt = pDistanceFt;
            BearingDeg = pBearingDeg;
        }

        public void SetLOL(double pLOL)
        {
            // Shifts the bearing by the offset and wraps it into 0 up to but not including 360. A
            // bearing of 10 shifted by -25 becomes -15 and then 345.
            BearingDeg = Math.Round(BearingDeg + pLOL, 1);
            while (BearingDeg < 0.0)
                BearingDeg += 360.0;
            while (BearingDeg >= 360.0)
                BearingDeg -= 360.0;
            BearingDeg = Math.Round(BearingDeg, 1);
        }

        public DistanceBearingPair Copy()
        {
            // The heights are duplicated through HeightSpecification.Copy, so the new pair never
            // shares them with this one.
            DistanceBearingPair d = new DistanceBearingPair(0.0, 0.0);
            d.BayKey = BayKey;
            d.BearingDeg = BearingDeg;
            d.DistanceFt = DistanceFt;
            if (MidspanHeight != null)
                d.MidspanHeight = MidspanHeight.Copy();
            if ( DeltaHeight != null )
                d.DeltaHeight = DeltaHeight.Copy();
            return d;
        }

        public bool IsValid()
        {
            // NaN is checked separately because NaN <= 0 is false, so the next test alone would
            // let it through.
            if (Double.IsNaN(DistanceFt) == true)
                return false;
            if (DistanceFt <= 0.0)
                return false;
            return true;
        }
        public double DistanceInches()
        {
            return DistanceFt * 12;
        }

        public double BearingRadians()
        {
            double r = BearingDeg * Math.PI / 180.0;
            while (r < 0.0) r += Math.PI * 2.0;
            while (r >= Math.PI * 2.0) r -= Math.PI * 2.0;
            return r;
        }





        public override void Save(SerializationWriter pWriter)
        {
            pWriter.StartBlock(SerializationKey);

            pWriter.SetAttr("BayKey", BayKey);
            pWriter.SetAttr("DistanceFt", DistanceFt.ToString());
            pWriter.SetAttr("BearingDeg", BearingDeg.ToString());
            // The flags come before the child blocks so Restore knows which height blocks to
            // expect. Both children use the same block name, so their order here, midspan then
            // delta, must match Restore.
            if (MidspanHeight != null)
                pWriter.SetAttr("Midspan", "Y");
            if (DeltaHeight != null)
                pWriter.SetAttr("Delta", "Y");
            if (MidspanHeight != null)
                MidspanHeight.Save(pWriter);
            if (DeltaHeight != null)
                DeltaHeight.Save(pWriter);

            pWriter.EndBlock();
        }
        public override void Restore(SerializationReader pReader)
        {
            while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == this.SerializationKey))
                pReader.Read();

            BayKey = pReader.GetAttr("BayKey");
            DistanceFt = pReader.GetAttrDouble("DistanceFt");
            BearingDeg = pReader.GetAttrDouble("BearingDeg");
            bool mspan = BVal(pReader, "Midspan");
            bool delta = BVal(pReader, "Delta");
            if (mspan == true)
            {
                MidspanHeight = new HeightSpecification();
                MidspanHeight.Restore(pReader);
            }
            if (delta == true)
            {
                DeltaHeight = new HeightSpecification();
                DeltaHeight.Restore(pReader);
            }
            // With no child to read, the reader still sits on this pair's block start. This Read
            // moves past it so the next pair's scan does not match the same block again. When a
            // child is read, HeightSpecification.Restore does the advancing itself.
            if (mspan == false && delta == false)
                pReader.Read();
        }

        /// <summary>
        /// A missing attribute or a reader exception counts as false. Only the exact text Y is
        /// true.
        /// </summary>
        private bool BVal(SerializationReader pReader, string pKey)
        {
            try
            {
                string ds = pReader.GetAttr(pKey);
                if (ds == null)
                    return false;
                return (ds == "Y");
            }
            catch
            {
                return false;
            }
        }

        public override string ToString()
        {
            // Without a bay label, shows the raw values, for example ( 120,  45). Otherwise it
            // shows the label alone.
            if (BayKey == string.Empty)
                return (("( " + DistanceFt.ToString() + ",  " + BearingDeg.ToString() + ")").Trim());
            else
                return BayKey;
        }
    }
}
