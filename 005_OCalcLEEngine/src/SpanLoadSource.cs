/*
 * Models a wire span leaving the pole and turns it into a ForceSummary for a LoadCase.
 * BuildForceSummary applies the factored wire tension along the span direction, and splits it into
 * vertical and horizontal parts when the far end is at a different height. It then adds wind on
 * the ice-covered wire acting across the span, and the weight of wire and ice. Wind area and
 * weight use half the span length. Quantity multiplies tension, wind area and weight alike.
 */
using System;

namespace OCalcLE_Engine
{
	public class SpanLoadSource : LoadSource
	{
		/// <summary>
		/// Defaults describe one 0.25 inch communications wire, 1200 inches long at 0°, with level
		/// ends, 1000 lbs tension and no bare weight.
		/// </summary>
		public SpanLoadSource(Pole pPoleAttachedTo) : base(pPoleAttachedTo)
        {
            this.Name = "unset";
            this.Quantity = 1;
            this.SpanLengthInInches = 1200;
            this.SpanAngleInDegrees = 0;
            this.SpanEndHeightDeltaInInches = 0;
            this.DiameterInInches = 0.25;
            this.WeightLbsPerIn = 0;
            this.TensionInLbs = 1000;
            WindDragCoefficient = 1;
            Zone = LoadSource.ZONE.Communications;
        }

		public override String ToString()
		{
            return this.Name + " X" + this.Quantity.ToString() + " Hgt:" + SFeet(HeightFromGroundlineInInches) + " Len:" + SFeet(SpanLengthInInches) + " Ang:" + SAngle(SpanAngleInDegrees) + " Ten:" + TensionInLbs.ToString("0.#");
		}

        public double DiameterInInches { get; set; }

        public double SpanLengthInInches { get; set; }

        public double SpanAngleInDegrees { get; set; }

        public double WeightLbsPerIn { get; set; }

        public double TensionInLbs { get; set; }

		public double SpanEndHeightDeltaInInches { get; set; }

        public override ForceSummary BuildForceSummary(LoadCase pLoadCase)
		{
            ForceSummary rForceSummary = new ForceSummary();

            rForceSummary.cElement = this;
            rForceSummary.cHeightOfForceApplicationAboveGLinInches = HeightFromGroundlineInInches;
            rForceSummary.cHeightOfActualForceAboveGLinInches = HeightFromGroundlineInInches;  //client wants cable and wind to be applied at same height

            Double lDiaIn = DiameterInInches;

            Double lAngleRad = SpanAngleInDegrees * Math.PI / 180.0;
            Double lSpanLenIn = SpanLengthInInches;
			Double lSpanEndHeightDeltaInInches = SpanEndHeightDeltaInInches;

            Double lSpanTenLbf = 0;

            Double lSpanTenLF = 1.0;

                // Tangent and any unlisted structure type use the unguyed tangent factor. With
                // defaults, 1000 lbs × 1 × 1.10 gives a horizontal tension of 1100 lbs.
                switch (pLoadCase.StructureType)
                {
                    case LoadCase.STRUCTURE_TYPE.GuyedAngleOrJunction:
                        lSpanTenLF = pLoadCase.WireGuyedAngleOrJunctionTensionLF;
                        break;
                    case LoadCase.STRUCTURE_TYPE.GuyedDeadend:
                        lSpanTenLF = pLoadCase.WireGuyedDeadendLoadFactor;
                        break;
                    default:
                        lSpanTenLF = pLoadCase.WireUnguyedTangentLoadFactor;
                        break;
                }

            lSpanTenLbf = TensionInLbs * Quantity;

            rForceSummary.cTensionLoadComponent.SetHorizontalForce(lAngleRad, lSpanTenLbf * lSpanTenLF, lSpanTenLF);

			Double lFaVert = 0;

			Double lCos = 0;

			// Runs only when the end height difference rounds to a non-zero inch. The factored
			// tension times the cosine of the angle from GetVectorAngle becomes the vertical
			// force. The horizontal axes already set are scaled by the absolute sine of the same
			// angle.
			if (Math.Round(lSpanEndHeightDeltaInInches) != 0)
			{
				var acuteAngle = LoadComponent.GetVectorAngle(Math.Abs(lSpanLenIn), -(lSpanEndHeightDeltaInInches), 0, 0);;
				
				lCos = Math.Cos(acuteAngle);
				lFaVert = lSpanTenLbf * lSpanTenLF * lCos;
				rForceSummary.cTensionLoadComponent.SetForceVertical(lFaVert, lSpanTenLF);
			
				var lWireTen_Vert_SinComponent = Math.Abs(Math.Sin(acuteAngle));
				rForceSummary.cTensionLoadComponent.cForceAxisA *= lWireTen_Vert_SinComponent;
				rForceSummary.cTensionLoadComponent.cForceAxisB *= lWireTen_Vert_SinComponent;				
				
			}

			//Adjust For Wind Direction Vs. Load Direction
			Double lDirCos = 0;
			
			Double lWindDirectionAngleRad = pLoadCase.GetWindAngleRadians();
			
			// Wind is applied perpendicular to the span, 90° past the span angle.
			Double lLoadDirectionAngleRad = lAngleRad + (Math.PI/2);
			
			// Raises the wind angle by whole turns until it is not below the load direction, so
			// the difference starts at zero or above. With the span at 0°, wind at 90° gives a
			// difference of 0 and full wind. Wind at 0° becomes 360°, giving 270° and a cosine of
			// 0.
			while (lWindDirectionAngleRad < lLoadDirectionAngleRad)
			{
				lWindDirectionAngleRad += (Math.PI*2);
			}
			Double lLoadWindDiffAngleRad = lWindDirectionAngleRad - lLoadDirectionAngleRad;
			lDirCos = Math.Cos(lLoadWindDiffAngleRad);


            // Projected area of the iced wire: with defaults, (0.25 + 2 × 0.25) × 1200 = 900 in²,
            // halved to 450 and divided by 144 to 3.125 ft².
            Double lWindAreaIn2 = (lDiaIn + (pLoadCase.IceThicknessIn * 2)) * lSpanLenIn * Quantity;
			lWindAreaIn2 /= 2;
			lWindAreaIn2 /= 12.0*12.0;
			Double lPoleWindLF = pLoadCase.PoleWindLoadFactor;



			//*************************************WIND VERT
			
			if ((Math.Abs(lSpanEndHeightDeltaInInches) > 1) && (lSpanLenIn > 1))
			{
				// Reached only when the ends differ by more than one inch and the span is longer
				// than one inch. This is stricter than the rounding test on tension, so a 0.6 inch
				// difference tilts the tension but adds no vertical wind. The vertical wind is the
				// pressure load scaled by the sine of the elevation angle and by minus the sine of
				// the wind-to-load angle.
				Double lElevAngle = Math.Atan(lSpanEndHeightDeltaInInches/lSpanLenIn);
				Double lSinElevAngle = Math.Sin(lElevAngle);
				Double lWindDirectionVerticalEffectCoefficient = -Math.Sin(lLoadWindDiffAngleRad);

				Double lWindDirectionVerticalEffectFactor = lWindDirectionVerticalEffectCoefficient * lSinElevAngle;
				Double lWindLoadVertLbs = lWindAreaIn2*pLoadCase.WindPressurePSF*lPoleWindLF*lWindDirectionVerticalEffectFactor;

                rForceSummary.cWindLoadComponent.SetForceVertical(lWindLoadVertLbs, lPoleWindLF);
			}


			//************************************* END WIND VERT

			//**********************************WIND HORIZ


            Double lWindLoadHorizLbs = 0.0;

            // As in EquipmentLoadSource, 0.00256 × speed² equals WindPressurePSF, so this branch
            // multiplies the same pressure by Kz, Grf and WindDragCoefficient.
            if (pLoadCase.WindRuleToApply == LoadCase.WIND_RULE_TO_APPLY.Rule_250C)
            {
                double lHeightForceApplicationAboveGLinInches = rForceSummary.cHeightOfForceApplicationAboveGLinInches;

                double lKz = Kz(lHeightForceApplicationAboveGLinInches);
                double lGrf = Grf(lHeightForceApplicationAboveGLinInches);

                lWindLoadHorizLbs = 0.00256 * lWindAreaIn2 * Math.Pow(pLoadCase.WindSpeedMPH, 2) * lKz * lGrf * WindDragCoefficient * lPoleWindLF * lDirCos;

                rForceSummary.cWindLoadComponent.cKz = lKz;
                rForceSummary.cWindLoadComponent.cGrf = lGrf;
            }
            else
            {
                // With defaults and wind across the span: 3.125 ft² × about 4.0 psf × 1 × 1 ≈ 12.5
                // lbs.
                lWindLoadHorizLbs = lWindAreaIn2 * pLoadCase.WindPressurePSF * lPoleWindLF * lDirCos;
            }

            // The wind force is set along the load direction, not the wind direction; lDirCos
            // already accounts for the difference.
            rForceSummary.cWindLoadComponent.SetHorizontalForce(lLoadDirectionAngleRad, lWindLoadHorizLbs, lPoleWindLF);

			//**********************************END WIND HORIZ
			
			//*********************************GRAV
			
			Double lElementWeight = ElementWeightInLbs(pLoadCase, false);

            // ElementWeightInLbs already returns half the span weight, so this scales it by the
            // number of wires and then by VerticalLoadFactor.
            lElementWeight *= Quantity;

            Double lVLF = pLoadCase.VerticalLoadFactor;
            lElementWeight *= lVLF;

            rForceSummary.cGravityLoadComponent.SetForceVertical(lElementWeight, lVLF);
			
			//*********************************END GRAV

			return rForceSummary;
		}

        /// <summary>
        /// Same height coefficient as in EquipmentLoadSource: 2.01 above 900 ft, otherwise 2.01 ×
        /// (z / 900)^(2 / 9.5), never less than 0.85.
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
        /// Unlike the equipment version, Iz uses the height directly and Q uses the span length in
        /// feet. For the default 100 ft span, Q = 1 / (1 + 0.8 × 100 / 220) ≈ 0.733.
        /// </summary>
        public double Grf(double pHeightAboveGLinInches)
        {
            double lZft = pHeightAboveGLinInches / 12;

            double l33 = 33.0;

            double lLft = SpanLengthInInches / 12.0;

            double lG = 1.43; //used a default;


            double lIz = 0.346 * Math.Pow(l33 / lZft, 1.0 / 7.0);

            double lQ = 1.0 / (1.0 + 0.8 * lLft / 220.0);

            double lGrf = (1.0 + 2.7 * (lIz) * Math.Pow(lQ, 0.5)) / Math.Pow(lG, 2);

            return lGrf;
        }

        public double ElementWeightInLbs(LoadCase pLAC, bool pIncludeChildren)
        {
            Double lElemWtPerInchInLbs = WeightLbsPerIn;
            Double lLenInInches = SpanLengthInInches;

            Double lElemWt = lElemWtPerInchInLbs * lLenInInches;


            // Ice adds a ring of the given thickness around the wire. A 0.25 inch wire with 0.25
            // inch ice gives a ring of about 0.393 in², which times 1200 inches and 0.032986
            // lbs/in³ is about 15.5 lbs.
            Double lIceThickness = pLAC.IceThicknessIn;
            if (lIceThickness > 0)
            {
                Double lDia = DiameterInInches;
                Double lBareCrossSectionAre = (Math.PI * Math.Pow(lDia / 2, 2));
                Double lCrossSectionAreaWithIce = Math.PI * Math.Pow((lDia / 2 + lIceThickness), 2);

                Double lIceWeight = ((lCrossSectionAreaWithIce - lBareCrossSectionAre) * lLenInInches) * pLAC.IceDensityLbsIn3;
                lElemWt += lIceWeight;
            }


            // Only half of the bare plus ice weight is returned, so the 15.5 lbs above becomes
            // about 7.8 lbs.
            Double lHalfOfElementWeightInLbs = lElemWt * 0.5;

            return lHalfOfElementWeightInLbs;
        }

	}

}
