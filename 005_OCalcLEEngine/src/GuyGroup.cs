/*
 * Groups guys whose lead angles lie close together and checks whether they can carry a bending
 * moment. BelongsInGroup compares a candidate with every guy already in the group using
 * Guy.AngleDiff. MeanAngleDegrees averages the lead angles as unit vectors. TestGuysOverloaded
 * shares a moment equally among the guys and compares each share with that guy's capacity, which
 * depends on its type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OCalcLE_Engine
{
    public class GuyGroup
    {
        public List<Guy> Guys = new List<Guy>();
        public double AngleDegrees;

        /// <summary>
        /// Returns true as soon as any member is within 5° of the candidate, measured the short way
        /// round the circle. An empty group returns false for every guy.
        /// </summary>
        public bool BelongsInGroup(Guy pGuy)
        {
            foreach (Guy lGuy in Guys)
            {
				if (Guy.AngleDiff(pGuy.LeadAngleDegrees, lGuy.LeadAngleDegrees) <= 5)
                {
                    return true;
                }

            }
            
            return false;
        }

        /// <summary>
        /// Averages directions rather than raw numbers, so angles on either side of 0° behave: 350°
        /// and 10° give 0°, where a plain mean would give 180°. The result lies in -180..180
        /// degrees; an empty group gives 0 / 0 and so NaN.
        /// </summary>
        public double MeanAngleDegrees()
        {
            double lSumCos = 0.00;
            double lSumSin = 0.00;

            int lCount = 0;

            foreach (Guy lGuy in Guys)
            {
                double lAngle_Rad = lGuy.LeadAngleDegrees * Math.PI / 180;

                lSumCos += Math.Cos(lAngle_Rad);
                lSumSin += Math.Sin(lAngle_Rad);

                lCount++;
            }

            double lReturnValue = Math.Atan2(lSumSin / lCount, lSumCos / lCount);

            lReturnValue *= 180 / Math.PI;

            return lReturnValue;
        }

        /// <summary>
        /// Each guy takes pBendingMomentTotal / Guys.Count() as its share. The method returns true
        /// at the first guy whose capacity, allowed tension × height in feet with any angle
        /// reduction, is below that share.
        /// </summary>
        public bool TestGuysOverloaded(double pBendingMomentTotal)
        {
            double lAllowedBendingMoment = pBendingMomentTotal/Guys.Count();

            foreach (Guy lGuy in Guys)
            {
                switch (lGuy.Type)
                {
                    // Span head guys use the full allowed tension times height in feet, with no
                    // angle reduction.
                    case Guy.GuyType.SPAN_HEAD:
                        {
                            double lAllowedTension = lGuy.AllowedTension * (lGuy.HeightIn / 12.0);
                            if (lAllowedBendingMoment > lAllowedTension)
                            {
                                return true;
                            }
                        }
                        break;
					// Sidewalk guys measure their angle from the strut height rather than from the
					// ground.
					case Guy.GuyType.SIDEWALK:
						double lGuyGravityLoadAngle = Math.Atan2(lGuy.HeightIn - lGuy.StrutHeightIn, lGuy.LeadLengthIn);

						double lAllowedTensionGService = lGuy.AllowedTension * (lGuy.HeightIn / 12.0);
						lAllowedTensionGService *= Math.Abs(Math.Cos(lGuyGravityLoadAngle));

						if (lAllowedBendingMoment > lAllowedTensionGService)
						{
							return true;
						}
						break;

                    // Other guys, including DOWN, have their capacity reduced by the cosine of
                    // atan2(height, lead). For example, 10000 lbs allowed with height and lead
                    // both 360 in gives 10000 × 30 × 0.707 ≈ 212,132 ft-lbs.
                    default:

                        double lGuyGravityLoadAng = Math.Atan2(lGuy.HeightIn, lGuy.LeadLengthIn);

                        double lAllTension = lGuy.AllowedTension * (lGuy.HeightIn / 12.0);
                        lAllTension *= Math.Abs(Math.Cos(lGuyGravityLoadAng));

                        if (lAllowedBendingMoment > lAllTension)
                        {
                            return true;
                        }
                        break;

                    // Push braces are never reported as overloaded.
                    case Guy.GuyType.PUSHBRACE:
                        break;
                }
            }

            return false;
        }

        public class Guy
        {
            public enum GuyType
            {
                DOWN,
                SIDEWALK,
                SPAN_HEAD,
				PUSHBRACE
            }

            public GuyType Type;
            public double HeightIn;
            public double StrutHeightIn;
            public double LeadLengthIn;
            public double LeadAngleDegrees;
            public double AllowedTension;
            public string Key = string.Empty;

            /// <summary>
            /// Returns the smallest angle between two directions, from 0 to 180. For 350° and 10°,
            /// |340| % 360 = 340, which folds to 360 - 340 = 20.
            /// </summary>
            public static double AngleDiff(double pAngleOneDegrees, double pAngleTwoDegrees)
            {
				double lAngleDiff = (Math.Abs(pAngleOneDegrees - pAngleTwoDegrees)) % 360;
				if (lAngleDiff > 180)
				{
					lAngleDiff = 360 - lAngleDiff;
				}
				return (Math.Abs(lAngleDiff));
            }

        }

    }

}
