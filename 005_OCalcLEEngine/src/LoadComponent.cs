using System;

namespace OCalcLE_Engine
{
    /// <summary>
    /// One kind of force on the pole (wind, tension or gravity) as two horizontal axes and a
    /// vertical part, in pounds, already multiplied by their load factors. Axis A is the east
    /// (sine) part and axis B the north (cosine) part of a bearing, so GetVectorAngle(A, B, 0, 0)
    /// gives the bearing back. The load factors are kept so the raw, unfactored values can be had.
    /// </summary>
    public class LoadComponent
    {
        public double cForceAxisA = 0.0;
        public double cForceAxisB = 0.0;
        public double cForceVertical = 0.0;

        // Height factors of rule 250C wind, recorded for reporting; NaN when not used.
        public double cKz = Double.NaN;
        public double cGrf = Double.NaN;

        private double cLoadFactorAxisA = 1.0;
        private double cLoadFactorAxisB = 1.0;
        private double cLoadFactorVertical = 1.0;

        /// <summary>
        /// Replaces the horizontal force with pLbs (already factored by pLoadFactor) acting toward
        /// pAngleRad.
        /// </summary>
        public void SetHorizontalForce(double pAngleRad, double pLbs, double pLoadFactor)
        {
            cForceAxisA = pLbs * Math.Sin(pAngleRad);
            cForceAxisB = pLbs * Math.Cos(pAngleRad);
            cLoadFactorAxisA = pLoadFactor;
            cLoadFactorAxisB = pLoadFactor;
        }

        /// <summary>
        /// Replaces the vertical force (downward positive) with pLbs, already factored.
        /// </summary>
        public void SetForceVertical(double pLbs, double pLoadFactor)
        {
            cForceVertical = pLbs;
            cLoadFactorVertical = pLoadFactor;
        }

        public double RawForceAxisA
        {
            get
            {
                return Unfactor(cForceAxisA, cLoadFactorAxisA);
            }
        }

        public double RawForceAxisB
        {
            get
            {
                return Unfactor(cForceAxisB, cLoadFactorAxisB);
            }
        }

        public double RawForceVertical
        {
            get
            {
                return Unfactor(cForceVertical, cLoadFactorVertical);
            }
        }

        public double ForceHorizontalMagnitude
        {
            get
            {
                return Math.Sqrt(Math.Pow(cForceAxisA, 2) + Math.Pow(cForceAxisB, 2));
            }
        }

        /// <summary>
        /// Bearing of the horizontal force in radians.
        /// </summary>
        public double ForceHorizontalAngle
        {
            get
            {
                return GetVectorAngle(cForceAxisA, cForceAxisB, 0, 0);
            }
        }

        /// <summary>
        /// Adds another component in place. Factored and raw values are summed separately, so the
        /// combined load factor is the one that turns the raw sum into the factored sum.
        /// </summary>
        public void Plus(LoadComponent pOther)
        {
            double lRawA = RawForceAxisA + pOther.RawForceAxisA;
            double lRawB = RawForceAxisB + pOther.RawForceAxisB;
            double lRawV = RawForceVertical + pOther.RawForceVertical;

            cForceAxisA += pOther.cForceAxisA;
            cForceAxisB += pOther.cForceAxisB;
            cForceVertical += pOther.cForceVertical;

            cLoadFactorAxisA = Refactor(cForceAxisA, lRawA);
            cLoadFactorAxisB = Refactor(cForceAxisB, lRawB);
            cLoadFactorVertical = Refactor(cForceVertical, lRawV);
        }

        public LoadComponent Clone()
        {
            return (LoadComponent)this.MemberwiseClone();
        }

        /// <summary>
        /// Angle in radians of the vector from the origin point to the point, measured from the
        /// second axis toward the first: (1, 0) gives π/2, (0, 1) gives 0.
        /// </summary>
        public static double GetVectorAngle(double pX, double pY, double pOriginX, double pOriginY)
        {
            return Math.Atan2(pX - pOriginX, pY - pOriginY);
        }

        private static double Unfactor(double pValue, double pLoadFactor)
        {
            if (pLoadFactor == 0.0)
                return 0.0;
            return pValue / pLoadFactor;
        }

        private static double Refactor(double pFactored, double pRaw)
        {
            if (pRaw == 0.0)
                return 1.0;
            return pFactored / pRaw;
        }
    }

    /// <summary>
    /// Moments in lb-ft that do not depend on the height they are taken at: the bending from
    /// weight hung at an offset (axes A and B as in LoadComponent) and the twist about the pole
    /// axis.
    /// </summary>
    public class BendingComponent
    {
        public double cBendingLoadAxisA = 0.0;
        public double cBendingLoadAxisB = 0.0;

        private double cBendingLoadVerticalTorsion = 0.0;
        private double cTorsionLoadFactor = 1.0;
        private double cBendingLoadFactor = 1.0;

        /// <summary>
        /// Adds pLbFt (already factored by pLoadFactor) bending the pole toward pAngleRad.
        /// </summary>
        public void AddBending(double pAngleRad, double pLbFt, double pLoadFactor)
        {
            cBendingLoadAxisA += pLbFt * Math.Sin(pAngleRad);
            cBendingLoadAxisB += pLbFt * Math.Cos(pAngleRad);
            cBendingLoadFactor = pLoadFactor;
        }

        public void SetBendingLoadVerticalTorsion(double pLbFt, double pLoadFactor)
        {
            cBendingLoadVerticalTorsion = pLbFt;
            cTorsionLoadFactor = pLoadFactor;
        }

        public double GetBendingLoadVerticalTorsion()
        {
            return cBendingLoadVerticalTorsion;
        }

        public double BendingMagnitude
        {
            get
            {
                return Math.Sqrt(Math.Pow(cBendingLoadAxisA, 2) + Math.Pow(cBendingLoadAxisB, 2));
            }
        }

        public double BendingAngle
        {
            get
            {
                return LoadComponent.GetVectorAngle(cBendingLoadAxisA, cBendingLoadAxisB, 0, 0);
            }
        }

        public void Plus(BendingComponent pOther)
        {
            cBendingLoadAxisA += pOther.cBendingLoadAxisA;
            cBendingLoadAxisB += pOther.cBendingLoadAxisB;
            cBendingLoadVerticalTorsion += pOther.cBendingLoadVerticalTorsion;
        }

        public BendingComponent Clone()
        {
            return (BendingComponent)this.MemberwiseClone();
        }
    }
}
