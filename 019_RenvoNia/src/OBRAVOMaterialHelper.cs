/*
 * Exposes an OBRAVOMaterial's stored values through a typed wrapper, split into the Standard,
 * Constants, Shear, Capacity, Dimensions and Moments categories. Apart from Name and Description,
 * which are strings, every property is a double read with GetValueDouble and written with SetValue
 * under a key equal to the property name. The wrapper derives nothing: ShearModulus, for example,
 * is stored on its own and is not computed from YoungsModulus and PoissonsRatio, so callers must
 * keep related constants consistent themselves. No value is cached, so the element stays the
 * single store.
 */
using System.ComponentModel;
using OBRAVO_Lib;
namespace RenvoNia {
    public class OBRAVOMaterialHelper {
        /// <summary>
        /// Set once in the constructor with no null check. A null material fails on first property
        /// access rather than at construction.
        /// </summary>
        private OBRAVOMaterial cElement;
        public OBRAVOMaterialHelper(OBRAVOMaterial pElement) {
            cElement = pElement;
        }
        /// <summary>
        /// Returns the field's reference, so callers get the same material object, not a copy.
        /// </summary>
        public OBRAVOMaterial Element {
            get {
                return cElement;
            }
        }
        [Description("Description")]
        [Category("Standard")]
        public string Description {
            get {
                return cElement.GetValueString("Description");
            }
            set {
                cElement.SetValue("Description", value);
            }
        }
        [Description("Name")]
        [Category("Standard")]
        public string Name {
            get {
                return cElement.GetValueString("Name");
            }
            set {
                cElement.SetValue("Name", value);
            }
        }
        [Description("YoungsModulus")]
        [Category("Constants")]
        public double YoungsModulus {
            // Each getter asks the element afresh on every read. A value changed through another
            // reference to the same material is what the next read returns.
            get {
                return cElement.GetValueDouble("YoungsModulus");
            }
            set {
                cElement.SetValue("YoungsModulus", value);
            }
        }
        [Description("PoissonsRatio")]
        [Category("Constants")]
        public double PoissonsRatio {
            get {
                return cElement.GetValueDouble("PoissonsRatio");
            }
            // No constant has its range enforced. PoissonsRatio, Density and the rest accept any
            // double, including zero, negatives or NaN, and pass it to SetValue unchanged.
            set {
                cElement.SetValue("PoissonsRatio", value);
            }
        }
        [Description("Density")]
        [Category("Constants")]
        public double Density {
            get {
                return cElement.GetValueDouble("Density");
            }
            set {
                cElement.SetValue("Density", value);
            }
        }
        [Description("ThermalCoefficient")]
        [Category("Constants")]
        public double ThermalCoefficient {
            get {
                return cElement.GetValueDouble("ThermalCoefficient");
            }
            set {
                cElement.SetValue("ThermalCoefficient", value);
            }
        }
        /// <summary>
        /// The shear values come in Y and Z pairs, ShearAreaY/Z and ShearStrengthY/Z, with
        /// ShearModulus between them. Each is a separate key, so updating one axis leaves the other
        /// untouched.
        /// </summary>
        [Description("ShearAreaY")]
        [Category("Shear")]
        public double ShearAreaY {
            get {
                return cElement.GetValueDouble("ShearAreaY");
            }
            set {
                cElement.SetValue("ShearAreaY", value);
            }
        }
        [Description("ShearAreaZ")]
        [Category("Shear")]
        public double ShearAreaZ {
            get {
                return cElement.GetValueDouble("ShearAreaZ");
            }
            set {
                cElement.SetValue("ShearAreaZ", value);
            }
        }
        [Description("ShearModulus")]
        [Category("Shear")]
        public double ShearModulus {
            get {
                return cElement.GetValueDouble("ShearModulus");
            }
            set {
                cElement.SetValue("ShearModulus", value);
            }
        }
        [Description("ShearStrengthY")]
        [Category("Shear")]
        public double ShearStrengthY {
            get {
                return cElement.GetValueDouble("ShearStrengthY");
            }
            set {
                cElement.SetValue("ShearStrengthY", value);
            }
        }
        [Description("ShearStrengthZ")]
        [Category("Shear")]
        public double ShearStrengthZ {
            get {
                return cElement.GetValueDouble("ShearStrengthZ");
            }
            set {
                cElement.SetValue("ShearStrengthZ", value);
            }
        }
        /// <summary>
        /// The capacity values are plain stored numbers, and this wrapper checks no load against
        /// them.
        /// </summary>
        [Description("BucklingStrength")]
        [Category("Capacity")]
        public double BucklingStrength {
            get {
                return cElement.GetValueDouble("BucklingStrength");
            }
            set {
                cElement.SetValue("BucklingStrength", value);
            }
        }
        [Description("TensionStrength")]
        [Category("Capacity")]
        public double TensionStrength {
            get {
                return cElement.GetValueDouble("TensionStrength");
            }
            set {
                cElement.SetValue("TensionStrength", value);
            }
        }
        [Description("MomentCapacityY")]
        [Category("Capacity")]
        public double MomentCapacityY {
            get {
                return cElement.GetValueDouble("MomentCapacityY");
            }
            set {
                cElement.SetValue("MomentCapacityY", value);
            }
        }
        [Description("MomentCapacityZ")]
        [Category("Capacity")]
        public double MomentCapacityZ {
            get {
                return cElement.GetValueDouble("MomentCapacityZ");
            }
            set {
                cElement.SetValue("MomentCapacityZ", value);
            }
        }
        /// <summary>
        /// As with every accessor here, the getter and setter share one literal key. Changing the
        /// string in only one of them would send writes and reads to different entries.
        /// </summary>
        [Description("MomentCapacityX")]
        [Category("Capacity")]
        public double MomentCapacityX {
            get {
                return cElement.GetValueDouble("MomentCapacityX");
            }
            set {
                cElement.SetValue("MomentCapacityX", value);
            }
        }
        /// <summary>
        /// Area is stored under its own key and is not derived from DimensionY and DimensionZ here,
        /// so changing either dimension leaves Area as it was.
        /// </summary>
        [Description("Area")]
        [Category("Dimensions")]
        public double Area {
            get {
                return cElement.GetValueDouble("Area");
            }
            set {
                cElement.SetValue("Area", value);
            }
        }
        [Description("DimensionY")]
        [Category("Dimensions")]
        public double DimensionY {
            get {
                return cElement.GetValueDouble("DimensionY");
            }
            set {
                cElement.SetValue("DimensionY", value);
            }
        }
        [Description("DimensionZ")]
        [Category("Dimensions")]
        public double DimensionZ {
            get {
                return cElement.GetValueDouble("DimensionZ");
            }
            set {
                cElement.SetValue("DimensionZ", value);
            }
        }
        /// <summary>
        /// The key is the text IcePerimiter exactly as spelled, and the lookup must use that
        /// spelling to reach the stored value.
        /// </summary>
        [Description("IcePerimiter")]
        [Category("Dimensions")]
        public double IcePerimiter {
            get {
                return cElement.GetValueDouble("IcePerimiter");
            }
            set {
                cElement.SetValue("IcePerimiter", value);
            }
        }
        [Description("WindArea")]
        [Category("Dimensions")]
        public double WindArea {
            get {
                return cElement.GetValueDouble("WindArea");
            }
            set {
                cElement.SetValue("WindArea", value);
            }
        }
        /// <summary>
        /// The three Moments properties use the keys Iyy, Izz and Jxx verbatim and are independent
        /// of the Dimensions values above.
        /// </summary>
        [Description("Iyy")]
        [Category("Moments")]
        public double Iyy {
            get {
                return cElement.GetValueDouble("Iyy");
            }
            set {
                cElement.SetValue("Iyy", value);
            }
        }
        [Description("Izz")]
        [Category("Moments")]
        public double Izz {
            get {
                return cElement.GetValueDouble("Izz");
            }
            set {
                cElement.SetValue("Izz", value);
            }
        }
        [Description("Jxx")]
        [Category("Moments")]
        public double Jxx {
            get {
                return cElement.GetValueDouble("Jxx");
            }
            set {
                cElement.SetValue("Jxx", value);
            }
        }
    }
}
