using System;

namespace OCalcLE_Engine
{
    /// <summary>
    /// Groundline utilization of one analysis: for each wind direction (every
    /// LoadCase.cWindIncrementDegrees) the load sources' forces and the wind on the pole itself are
    /// taken as moments about the groundline; each guy group that is not overloaded by the part of
    /// the moment leaning the pole away from it carries that part; what is left is divided by the
    /// pole's moment capacity. The largest ratio and its wind direction are kept.
    /// </summary>
    public class UtilizationCalculator : Analysis
    {
        public bool cHasCrossarms = false;

        public double cWorstWindAngleDegrees = 0.0;
        public double cMomentCapacity = 0.0;
        public double cMomentApplied = 0.0;

        /// <summary>
        /// Moment left on the pole at groundline for the worst wind direction, lb-ft.
        /// </summary>
        public BendingComponent BendingMomentAtGroundlineFtLbs = new BendingComponent();

        /// <summary>
        /// The load case's crossarm allowance applies only to poles carrying crossarms.
        /// </summary>
        public double GetLinemanAllowance()
        {
            if (cHasCrossarms)
                return cLoadCase.CrossarmAllowance;
            return 0.0;
        }

        public double GetMaxGroundlineCapacityUtilization()
        {
            cMomentCapacity = cPole.BendingMomentCapacityAtGroundlineFtLbs(cPole.ModulusOfRupture, cLoadCase.PoleStrengthFactor, GetLinemanAllowance());

            double lMaxUtilization = Double.NegativeInfinity;
            int lSavedWindAngle = cLoadCase.cWindAngleDegrees;
            try
            {
                for (int lAngle = 0; lAngle < 360; lAngle += LoadCase.cWindIncrementDegrees)
                {
                    cLoadCase.cWindAngleDegrees = lAngle;
                    BendingComponent lMoment = GroundlineMomentFtLbs();
                    double lUtilization = lMoment.BendingMagnitude / cMomentCapacity;
                    if (lUtilization > lMaxUtilization)
                    {
                        lMaxUtilization = lUtilization;
                        cWorstWindAngleDegrees = lAngle;
                        cMomentApplied = lMoment.BendingMagnitude;
                        BendingMomentAtGroundlineFtLbs = lMoment;
                    }
                }
            }
            finally
            {
                cLoadCase.cWindAngleDegrees = lSavedWindAngle;
            }
            return lMaxUtilization;
        }

        private BendingComponent GroundlineMomentFtLbs()
        {
            BendingComponent rMoment = new BendingComponent();

            foreach (LoadSource lSource in cLoadSources)
            {
                ForceSummary lForces = lSource.BuildForceSummary(cLoadCase);
                double lHeightIn = lForces.cHeightOfActualForceAboveGLinInches;
                rMoment.cBendingLoadAxisA += lForces.BendingLoadAxisA(lHeightIn);
                rMoment.cBendingLoadAxisB += lForces.BendingLoadAxisB(lHeightIn);
            }

            AddPoleWind(rMoment);

            foreach (GuyGroup lGroup in cGuyGroups)
            {
                if (lGroup.Guys.Count == 0)
                    continue;
                lGroup.AngleDegrees = lGroup.MeanAngleDegrees();
                double lLeadRad = lGroup.AngleDegrees * Math.PI / 180.0;
                // A guy pulls toward its anchor, so it resists only the moment leaning the pole the
                // other way.
                double lAwayFromLead = -(rMoment.cBendingLoadAxisA * Math.Sin(lLeadRad) + rMoment.cBendingLoadAxisB * Math.Cos(lLeadRad));
                if (lAwayFromLead > 0 && !lGroup.TestGuysOverloaded(lAwayFromLead))
                {
                    rMoment.cBendingLoadAxisA += lAwayFromLead * Math.Sin(lLeadRad);
                    rMoment.cBendingLoadAxisB += lAwayFromLead * Math.Cos(lLeadRad);
                }
            }

            return rMoment;
        }

        /// <summary>
        /// Wind on the pole above groundline: the tapered face (mean of groundline and tip
        /// diameters times the height) at the case's pressure, drag and wind load factor, acting at
        /// the face's centroid.
        /// </summary>
        private void AddPoleWind(BendingComponent pMoment)
        {
            double lHeightIn = cPole.LengthInInches - cPole.SettingDepthInInches;
            if (lHeightIn <= 0)
                return;
            double lGroundlineDiaIn = 2.0 * cPole.RadiusAtGroundlineInInches;
            double lTipDiaIn = 2.0 * cPole.RadiusAtTipInInches();
            double lAreaFt2 = (lGroundlineDiaIn + lTipDiaIn) / 2.0 * lHeightIn / 144.0;
            double lCentroidFt = lHeightIn / 12.0 / 3.0 * (lGroundlineDiaIn + 2.0 * lTipDiaIn) / (lGroundlineDiaIn + lTipDiaIn);
            double lWindLbs = lAreaFt2 * cLoadCase.WindPressurePSF * cPole.WindDragCoefficicent * cLoadCase.PoleWindLoadFactor;
            pMoment.AddBending(cLoadCase.GetWindAngleRadians(), lWindLbs * lCentroidFt, cLoadCase.PoleWindLoadFactor);
        }
    }
}
