using System;

namespace OCalcLE_Engine
{
    /// <summary>
    /// The pole under analysis: length and setting depth, section at the butt and groundline, and
    /// strength, either from wood properties (MOR) or, for engineered poles, a rated groundline
    /// moment (UseUltimateCapacity). A new pole is a 40 ft class 4 southern pine set 6 ft deep.
    /// </summary>
    public class Pole
    {
        public Pole()
        {
            Name = "Pole";
            LengthInInches = 480;
            SettingDepthInInches = 72;
            UseUltimateCapacity = false;
            UltimateCapacyFtLbs = 0;
            WindDragCoefficicent = 1.0;
            SpeciesOrMaterial = "SOUTHERN PINE";
            PoleClass = "4";
            ModulusOfRupture = 8000;
            ElasticModulus = 1800000;
            ANSI_FsrRatio = 1.0;
            SetCircumAtTipIn(21);
            SetCircumAt6FtMarkIn(34);
            SetRadiusAtGroundline();
        }

        public String Name { get; set; }
        public double LengthInInches { get; set; }
        public double SettingDepthInInches { get; set; }

        public bool UseUltimateCapacity { get; set; }
        public double UltimateCapacyFtLbs { get; set; }

        public double WindDragCoefficicent { get; set; }
        public String SpeciesOrMaterial { get; set; }
        public String PoleClass { get; set; }

        /// <summary>
        /// Fibre stress at rupture, psi.
        /// </summary>
        public double ModulusOfRupture { get; set; }
        public double ElasticModulus { get; set; }
        public double ANSI_FsrRatio { get; set; }

        public double RadiusAtButtInInches { get; set; }
        public double RadiusAtGroundlineInInches { get; set; }

        public double CircumAtTipIn { get; private set; }
        public double CircumAt6FtMarkIn { get; private set; }

        public void SetCircumAtTipIn(double pCircumIn)
        {
            CircumAtTipIn = pCircumIn;
        }

        public void SetCircumAt6FtMarkIn(double pCircumIn)
        {
            CircumAt6FtMarkIn = pCircumIn;
        }

        /// <summary>
        /// Butt and groundline radii from the straight taper between the 6 ft mark (72 in above the
        /// butt) and the tip; the groundline lies SettingDepthInInches above the butt.
        /// </summary>
        public void SetRadiusAtGroundline()
        {
            RadiusAtButtInInches = CircumAtHeightAboveButtIn(0) / (2.0 * Math.PI);
            RadiusAtGroundlineInInches = CircumAtHeightAboveButtIn(SettingDepthInInches) / (2.0 * Math.PI);
        }

        private double CircumAtHeightAboveButtIn(double pHeightIn)
        {
            double lRunIn = LengthInInches - 72.0;
            if (lRunIn <= 0)
                return CircumAt6FtMarkIn;
            return CircumAt6FtMarkIn + (CircumAtTipIn - CircumAt6FtMarkIn) * (pHeightIn - 72.0) / lRunIn;
        }

        /// <summary>
        /// Radius at the tip from its circumference; a pole whose tip is not given is taken as a
        /// cylinder of the groundline radius.
        /// </summary>
        public double RadiusAtTipInInches()
        {
            if (CircumAtTipIn > 0)
                return CircumAtTipIn / (2.0 * Math.PI);
            return RadiusAtGroundlineInInches;
        }

        /// <summary>
        /// Moment the pole can take at groundline, in lb-ft: the rated capacity of an engineered
        /// pole, or for wood the fibre stress times the section modulus of the round groundline
        /// section (π r³ / 4, in³); then scaled by the strength factor, less the lineman allowance.
        /// Example: MOR 8000 psi, r 5.25 in, factor 1 gives 8000 * 113.7 / 12, about 75,770 lb-ft.
        /// </summary>
        public double BendingMomentCapacityAtGroundlineFtLbs(double pModulusOfRupture, double pStrengthFactor, double pLinemanAllowanceFtLbs)
        {
            double lCapacityFtLbs;
            if (UseUltimateCapacity)
            {
                lCapacityFtLbs = UltimateCapacyFtLbs;
            }
            else
            {
                double lSectionModulusIn3 = Math.PI * Math.Pow(RadiusAtGroundlineInInches, 3) / 4.0;
                lCapacityFtLbs = pModulusOfRupture * lSectionModulusIn3 / 12.0;
            }
            return lCapacityFtLbs * pStrengthFactor - pLinemanAllowanceFtLbs;
        }

        /// <summary>
        /// Default setting depth in inches: 10% of the pole's length plus 2 ft, the rule the
        /// standards bodies' depth tables follow (a 40 ft pole goes 6 ft deep). Soil class does not
        /// change it.
        /// </summary>
        public static double GetDefaultDepth(double pLengthInInches, LoadCase.STANDARDS_BODY pStandardsBody, LoadCase.SOIL_CLASS pSoilClass)
        {
            return pLengthInInches * 0.1 + 24.0;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
