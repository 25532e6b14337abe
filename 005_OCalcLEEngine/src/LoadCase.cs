/*
 * Holds the settings of one load case: wind, ice, standards choices, load factors and the wind
 * direction used by the load sources. Wind is stored once, as WindPressurePSF; WindSpeedMPH and
 * WindPressurePSI convert to and from it. Ice density is likewise stored per cubic inch, with a
 * per-cubic-foot view. Load sources read PoleWindLoadFactor for wind, VerticalLoadFactor for
 * weight, and one of three wire factors, chosen by StructureType, for span tension.
 */
using System;

namespace OCalcLE_Engine
{
    public class LoadCase
    {

        /// <summary>
        /// StructureType and InstallationOrReplacement are left at their first enum members,
        /// Tangent and Installation, and cWindAngleDegrees stays at 0.
        /// </summary>
        public LoadCase()
        {
            this.Name = "LoadCase";
            // Goes through the setter, so this stores a pressure of 39.53² × 0.00256 ≈ 4.0 psf.
            this.WindSpeedMPH = 39.53;
            this.IceThicknessIn = 0.25;
            this.IceDensityLbsIn3 = 0.032986;

            this.StandardsBody = STANDARDS_BODY.NESC;
            this.WindDistrict = DISTRICT.Light;
            this.WindCalculation = WIND_CALCULATION.NESC_2002;
            this.PoleStrengthFactor = 1;
            this.PoleWindLoadFactor = 1;
            this.VerticalLoadFactor = 1;
            this.WireGuyedAngleOrJunctionTensionLF = 1.65;
            this.WireUnguyedTangentLoadFactor = 1.10;
            this.WireGuyedDeadendLoadFactor = 1.65;
            this.ConstructionGrade = LoadCase.CONSRUCTION_GRADE.B;
            this.AtCrossing = false;
            this.WindRuleToApply = WIND_RULE_TO_APPLY.Rule_250B;
            this.SoilClass = SOIL_CLASS.Class_4;
            this.ApplyFSR_Per_ANSI = false;
            this.PDelta = 0;
            this.CrossarmAllowance = 0;
        }

        public String Name { get; set; }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Only the pressure is stored, and the speed is recovered as √(psf / 0.00256). Setting
        /// either property therefore changes the other.
        /// </summary>
        public Double WindSpeedMPH
        {
            get
            {
                return Math.Sqrt(WindPressurePSF / 0.00256);
            }

            set
            {
                WindPressurePSF = Math.Pow(value, 2) * 0.00256;
            }
        }

        public Double WindPressurePSF { get; set; }

        /// <summary>
        /// One square foot is 144 square inches, so 4.0 psf reads as about 0.028 psi.
        /// </summary>
        public Double WindPressurePSI
        {
            get
            {
                return WindPressurePSF / 144;
            }

            set
            {
                WindPressurePSF = value * 144;
            }
        }

        public enum WIND_CALCULATION
        {
            NESC_1997,
            NESC_2002,
            NESC_2005,
            NESC_2012,
            NA
        }

        public WIND_CALCULATION WindCalculation { get; set; }

        public Double IceThicknessIn { get; set; }

        public Double IceDensityLbsIn3 { get; set; }

        /// <summary>
        /// There are 12³ = 1728 cubic inches in a cubic foot, so the default 0.032986 lbs/in³ reads
        /// as about 57.0 lbs/ft³.
        /// </summary>
        public Double IceDensityLbsFt3
        {
            get
            {
                return IceDensityLbsIn3 * Math.Pow(12, 3);
            }
            set
            {
                IceDensityLbsIn3 = value/Math.Pow(12, 3);
            }
        }

        /// <summary>
        /// Enum values follow declaration order, so reordering or inserting members changes the
        /// integer each member maps to.
        /// </summary>
        public enum CONSRUCTION_GRADE
        {
            A,
            F,
            B,
            C,
            CSA_1,
            CSA_2,
            CSA_3,
            NA
        }

        public enum DISTRICT
        {
              Light
            , Medium
            , Medium_A
            , Medium_B
            , Heavy
            , Severe
            , Warm_Island
            , Special
            , Unset
        }

        public const int cWindIncrementDegrees = 10;

        /// <summary>
        /// Wind direction in degrees. GetWindAngleRadians converts it for the load sources, which
        /// compare it with their own angles.
        /// </summary>
        public int cWindAngleDegrees;


        public enum STANDARDS_BODY
        {
            NESC,
            GO_95,
            ASCE,
            CSA,
            ASNZS_7000,
            Other
        }

        public STANDARDS_BODY StandardsBody { get; set; }

        public DISTRICT WindDistrict { get; set; }

        public Double PoleStrengthFactor { get; set; }
        public Double PoleWindLoadFactor { get; set; }
        public Double VerticalLoadFactor { get; set; }

        public enum STRUCTURE_TYPE
        {
            Tangent,
            GuyedAngleOrJunction,
            GuyedDeadend
        }

        /// <summary>
        /// Selects the wire tension factor in SpanLoadSource: GuyedAngleOrJunction and GuyedDeadend
        /// take their own factors, and any other value uses WireUnguyedTangentLoadFactor.
        /// </summary>
        public STRUCTURE_TYPE StructureType { get; set; }

        public Double WireUnguyedTangentLoadFactor { get; set; }

        public Double WireGuyedAngleOrJunctionTensionLF { get; set; }

        public Double WireGuyedDeadendLoadFactor { get; set; }

        public Boolean AtCrossing { get; set; }

        public enum INSTALLATION_OR_REPLACEMENT
        {
            Installation, Replacement
        }

        public CONSRUCTION_GRADE ConstructionGrade { get; set; }

        public INSTALLATION_OR_REPLACEMENT InstallationOrReplacement { get; set; }

        public enum WIND_RULE_TO_APPLY
        {
              Rule_250B
            , Rule_250B_Alternate
            , Rule_250C
            , Rule_250D
            , NA
        }

        public WIND_RULE_TO_APPLY WindRuleToApply { get; set; }

        public enum SOIL_CLASS
        {
            Class_0
            , Class_1
            , Class_2
            , Class_3
            , Class_4
            , Class_5
            , Class_6
            , Class_7
            , Class_8
        }

        public SOIL_CLASS SoilClass { get; set; }

        /// <summary>
        /// The default branch covers values outside the declared members, such as an integer cast
        /// to SOIL_CLASS.
        /// </summary>
        public String SoilClassDescription(SOIL_CLASS pSoilClass)
        {
            switch (pSoilClass)
            {
                case SOIL_CLASS.Class_0: return "Sound hard rock, bedrock, unweathered";
                case SOIL_CLASS.Class_1: return "Very dense and/or cemented sands, coarse gravel and cobbles";
                case SOIL_CLASS.Class_2: return "Dense fine sand, very hard silts and clays (may be preloaded)";
                case SOIL_CLASS.Class_3: return "Dense sands and gravel, hard silts and clays";
                case SOIL_CLASS.Class_4: return "Medium dense sandy gravel, very stiff to hard silts and clays";
                case SOIL_CLASS.Class_5: return "Medium dense coarse sand and sandy gravels, stiff to very stiff silts and clays";
                case SOIL_CLASS.Class_6: return "Loose to medium dense fine to coarse sand, firm to stiff clays and silts";
                case SOIL_CLASS.Class_7: return "Loose fine sand, alluvium, loess clays, soft-firm clays, varied clays, fill";
                case SOIL_CLASS.Class_8: return "Peat, organic silts, inundated silts, fly ash, very loose sands, very soft to soft clays";
                default: return "Unknown soile class";
            }
        }


        public Boolean ApplyFSR_Per_ANSI { get; set; }

        public Double PDelta { get; set; }

        public Double CrossarmAllowance { get; set; }

        /// <summary>
        /// Converts degrees to radians: 90 gives π / 2.
        /// </summary>
        public double GetWindAngleRadians()
        {
            return (cWindAngleDegrees * Math.PI / 180);
        }
    }
}
