/*
 * Represents one piece of equipment collected on a pole: a type key and a size key that must
 * resolve against a LoadCase catalog, a count, a bearing and a height. An instance starts blank,
 * from a catalog template, or as a copy of another. The properties are persisted by the reflective
 * Save and Restore inherited from Serializer. The public HeightSpecification field is not a
 * property, so reflection does not reach it, and it is written and read as a nested block through
 * SaveChildren and RestoreChildren.
 */
using System;

namespace LoadCalc
{
    public class CollectedEquipment : Serializer
    {
        public string EquipmentTypeKey { get; set; }
        public string EquipmentSizeKey { get; set; }
        public int Count { get; set; }
        public HeightSpecification HeightSpecification = new HeightSpecification();
        public double BearingDeg { get; set; }
        public string Owner { get; set; }
        public string Aux { get; set; }

        public CollectedEquipment()
        {
            EquipmentTypeKey = System.String.Empty;
            EquipmentSizeKey = System.String.Empty;
            Count = 0;
            BearingDeg = 0.0;
            Owner = System.String.Empty;
            Aux = System.String.Empty;
        }

        public CollectedEquipment(LoadCase.EquipmentTemplate pTemplate)
        {
            EquipmentTypeKey = pTemplate.Parent.Name;
            EquipmentSizeKey = pTemplate.SizeKey;
            Count = 1;
            BearingDeg = 0.0;
            // Distance and type are copied into this object's own HeightSpecification, so later
            // edits never change the template's default. Accuracy keeps its constructor default of
            // ESTIMATED.
            HeightSpecification.DistanceInInches = pTemplate.DefaultHeight.DistanceInInches;
            HeightSpecification.Type = pTemplate.DefaultHeight.Type;
            Owner = System.String.Empty;
            Aux = System.String.Empty;
        }

        
        // copy
        //
        public CollectedEquipment(CollectedEquipment pOriginal)
        {
            EquipmentTypeKey = pOriginal.EquipmentTypeKey;
            EquipmentSizeKey = pOriginal.EquipmentSizeKey;
            Count = pOriginal.Count;
            BearingDeg = pOriginal.BearingDeg;
            HeightSpecification.DistanceInInches = pOriginal.HeightSpecification.DistanceInInches;
            HeightSpecification.Type = pOriginal.HeightSpecification.Type;
            Owner = pOriginal.Owner;
            Aux = pOriginal.Aux;
        }

        public void TestValid(LoadCase pLoadCase)
        {
            LoadCase.EquipmentTemplateCollection ct;
            // Null is checked first so TryGet is never called with a null key. The collection
            // found here is reused for the size check below.
            if (EquipmentTypeKey == null || pLoadCase.AvailableEquipment.TryGet(EquipmentTypeKey, out ct) == false)
                throw new System.Exception("EquipmentTypeKey invalid");

            if (EquipmentSizeKey == null || ct.ContainsKey(EquipmentSizeKey) == false)
                throw new System.Exception("EquipmentSizeKey invalid");

            // Counts below one are rejected, so a blank object from the default constructor, whose
            // Count is 0, fails here until a count is set.
            if (Count < 1)
                throw new System.Exception("Equipment count invalid");
        }

        public void SetLOL(double pLOL)
        {
            // Adds the offset and wraps the result into 0 up to but not including 360. Example:
            // 350 + 15.3 gives 365.3, which wraps to about 5.3. The second rounding removes the
            // floating-point residue that the subtraction leaves.
            BearingDeg = Math.Round(BearingDeg + pLOL, 1);
            while (BearingDeg < 0.0)
                BearingDeg += 360.0;
            while (BearingDeg >= 360.0)
                BearingDeg -= 360.0;
            BearingDeg = Math.Round(BearingDeg, 1);
        }
        public override string ToString()
        {
            return EquipmentTypeKey + " - " + EquipmentSizeKey;
        }

        public override void SaveChildren(SerializationWriter pWriter)
        {
            // The height block is written inside this object's block, after its property
            // attributes, and RestoreChildren reads it back from the same position.
            HeightSpecification.Save(pWriter);
        }

        public override void RestoreChildren(SerializationReader pReader)
        {
            HeightSpecification.Restore(pReader);
        }

        public double BearingRadians()
        {
            // Converts to radians and wraps into 0 up to but not including 2π, so -90 degrees
            // yields 3π/2.
            double r = BearingDeg * Math.PI / 180.0;
            while (r < 0.0) r += Math.PI * 2.0;
            while (r >= Math.PI * 2.0) r -= Math.PI * 2.0;
            return r;
        }
    }
}
