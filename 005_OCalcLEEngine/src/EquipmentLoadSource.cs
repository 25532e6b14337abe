/*
 * Models a box-shaped piece of equipment on the pole and turns it into a ForceSummary for a given
 * LoadCase. BuildForceSummary takes the face area WidthInInches × HeightInInches and computes a
 * wind force from it. It uses a plain pressure formula, or a height-dependent one built from Kz
 * and Grf when the load case asks for Rule_250C. It then derives a torsion moment from that wind
 * acting at OffsetInInches, and a weight moment from WeightPerUnitInLbs at the same offset. Both
 * forces act at HeightFromGroundlineInInches, which comes from LoadSource.
 */
using System;

namespace OCalcLE_Engine
{
    public class EquipmentLoadSource : LoadSource
    {
        /// <summary>
        /// Defaults describe a single 24 × 24 inch, 500 lb unit mounted 36 inches off the pole,
        /// with drag coefficient 1.6.
        /// </summary>
        public EquipmentLoadSource(Pole pPoleAttachedTo) : base(pPoleAttachedTo)
        {
            this.Name = "Transformer";
            this.Quantity = 1;
            this.AngleInDegrees = 0;
            this.OffsetInInches = 36;
            this.WidthInInches = 24;
            this.HeightInInches = 24;
            this.WeightPerUnitInLbs = 500;
            WindDragCoefficient = 1.6;
        }

		public double OffsetInInches {get; set;}
		public double WidthInInches { get; set; }
		public double HeightInInches { get; set; }

		public double AngleInDegrees { get; set; }

		public Double WeightPerUnitInLbs { get; set; }

		private Double WindAreaIn2()
		{
			return (WidthInInches) * (HeightInInches);
		}

        public override ForceSummary BuildForceSummary(LoadCase pLoadCase)
		{
			ForceSummary rForceSummary = new ForceSummary();

			rForceSummary.cElement = this;
            rForceSummary.cElement = this;

            rForceSummary.cHeightOfForceApplicationAboveGLinInches = HeightFromGroundlineInInches;
			rForceSummary.cHeightOfActualForceAboveGLinInches = HeightFromGroundlineInInches;

			Double lWeightLbs = WeightPerUnitInLbs;
			Double lOffsetInInches = OffsetInInches;

            Double lPoleWindLF = pLoadCase.PoleWindLoadFactor;

            // Converts square inches to square feet: the default 24 × 24 face gives 576 / 144 = 4
            // ft².
            Double lWindAreaFt2 = WindAreaIn2() / 144;



			Double lWindLoadLbs = 0.0;

            // Under Rule_250C the wind grows with height through Kz and Grf, taken at the
            // application height. 0.00256 × speed² reproduces WindPressurePSF, because LoadCase
            // stores the speed as that pressure.
            if (pLoadCase.WindRuleToApply == LoadCase.WIND_RULE_TO_APPLY.Rule_250C)
            {
                double lHeightForceApplicationAboveGLinInches = rForceSummary.cHeightOfForceApplicationAboveGLinInches;

                double lKz = Kz(lHeightForceApplicationAboveGLinInches);
                double lGrf = Grf(lHeightForceApplicationAboveGLinInches);

                lWindLoadLbs = 0.00256 * lWindAreaFt2 * Math.Pow(pLoadCase.WindSpeedMPH, 2) * lKz * lGrf * WindDragCoefficient * lPoleWindLF;

                rForceSummary.cWindLoadComponent.cKz = lKz;
                rForceSummary.cWindLoadComponent.cGrf = lGrf;
            }
            else
            {
                // Example with defaults: 4 ft² × about 4.0 psf (39.53 mph) × 1.6 × factor 1 ≈ 25.6
                // lbs.
                lWindLoadLbs = lWindAreaFt2 * pLoadCase.WindPressurePSF * WindDragCoefficient * lPoleWindLF;
            }

            rForceSummary.cWindLoadComponent.SetHorizontalForce(pLoadCase.GetWindAngleRadians(), lWindLoadLbs, lPoleWindLF);

            // The wind acts at the end of the offset arm, so it twists the pole: 25.6 lbs × 36 /
            // 12 ft = 76.8 ft-lbs.
            Double lBendingLoadFtLbs = (lWindLoadLbs * (lOffsetInInches / 12.0));

            double lWindDirectionAngleRad = pLoadCase.GetWindAngleRadians();                        
            double lHorizontalOffsetAngleRad = AngleInDegrees * Math.PI / 180; ;                        

            // Torsion is scaled by the sine of the angle between the mounting direction and the
            // wind, then negated. With the unit at 0° and wind at 90°, sin(-90°) = -1 and the
            // stored value is +76.8.
            rForceSummary.cOffsetBendingLoadComponent.SetBendingLoadVerticalTorsion(lBendingLoadFtLbs * Math.Sin((lHorizontalOffsetAngleRad - lWindDirectionAngleRad)) / -1, 1);
            double lOffsetAngle = AngleInDegrees * Math.PI / 180;
             
            Double lWeightDeratingFactor = 1.0;

            lWeightDeratingFactor = pLoadCase.VerticalLoadFactor;

            // Each unit adds its own weight moment at the mounting angle. Quantity 2 at factor 1
            // adds 2 × (36 / 12 × 500) = 3000 ft-lbs.
            for (int i = 0; i < Quantity; i++)
            {
                rForceSummary.cOffsetBendingLoadComponent.AddBending(lOffsetAngle, ((lOffsetInInches / 12) * lWeightLbs * lWeightDeratingFactor), lWeightDeratingFactor);
            }


			return rForceSummary;
		}

        /// <summary>
        /// Converts the height to feet and returns 2.01 above 900 ft; below that it returns 2.01 ×
        /// (z / 900)^(2 / 9.5), never less than 0.85. At 30 ft this is about 0.98; at 10 ft the
        /// formula gives about 0.78 and the floor lifts it to 0.85.
        /// </summary>
        public double Kz(double pHeightAboveGLinInches)
        {
            double lZft = pHeightAboveGLinInches / 12;

            double lReturnValue = 0.0;

            if (lZft > 900)
            {
                return 2.01;
            }

            double lCalculatedValue = 2.01 * Math.Pow((lZft / 900), 2.0 / 9.5);

            lReturnValue = Math.Max(0.85, lCalculatedValue);

            return lReturnValue;
        }

        /// <summary>
        /// Computes Iz and Q from the height in feet and combines them with a fixed G of 1.43 as (1
        /// + 2.7 × Iz × √Q) / G². Both Iz and Q shrink as the height rises, so the result falls
        /// with height.
        /// </summary>
        public double Grf(double pHeightAboveGLinInches)
        {
            double lZft = pHeightAboveGLinInches / 12;

            double l33 = 33.0;
            double l067 = 0.670;

            double lG = 1.43; //used a default;


            double lIz = 0.346 * Math.Pow(l33 / (l067 * lZft), 1.0 / 7.0);

            double lQ = 1.0 / (1.0 + 0.56 * ((l067 * lZft) / 220.0));

            double lGrf = (1.0 + 2.7 * (lIz) * Math.Pow(lQ, 0.5)) / Math.Pow(lG, 2);

            return lGrf;
        }

    }
}
