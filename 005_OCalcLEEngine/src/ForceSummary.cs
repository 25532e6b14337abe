/*
 * Collects the loads one element puts on the pole for one load case: wind, tension and gravity
 * force components, plus an offset bending component. Load sources fill a fresh instance in
 * BuildForceSummary, Combine adds other summaries into it, and Clone lets a caller total copies
 * without disturbing the originals. Axis totals sum the three force components, and the NoTension
 * variants leave tension out. Bending at a height multiplies the horizontal force by the lever arm
 * in feet and adds the offset bending moment. cElement and the two heights stay those of the
 * instance Combine is called on.
 */
using System;


namespace OCalcLE_Engine
{
    public class ForceSummary
    {
        /// <summary>
        /// The load source that produced this summary; it is set by BuildForceSummary and copied as
        /// a reference by Clone.
        /// </summary>
        public object cElement = null;

        /// <summary>
        /// NaN until a load source sets it, so arithmetic on an unset height yields NaN rather than
        /// zero.
        /// </summary>
        public double cHeightOfForceApplicationAboveGLinInches = Double.NaN;
        public double cHeightOfActualForceAboveGLinInches = Double.NaN;

        public LoadComponent cWindLoadComponent = new LoadComponent();
        public LoadComponent cTensionLoadComponent = new LoadComponent();
        public LoadComponent cGravityLoadComponent = new LoadComponent();
        public BendingComponent cOffsetBendingLoadComponent = new BendingComponent();

        /// <summary>
        /// Every component is copied, so Combine on the clone leaves the original unchanged.
        /// </summary>
        public ForceSummary Clone()
        {
            ForceSummary rForceSummary = new ForceSummary();

            rForceSummary.cElement = this.cElement;
            rForceSummary.cHeightOfForceApplicationAboveGLinInches = cHeightOfForceApplicationAboveGLinInches;
            rForceSummary.cHeightOfActualForceAboveGLinInches = cHeightOfActualForceAboveGLinInches;

            rForceSummary.cWindLoadComponent = this.cWindLoadComponent.Clone();
            rForceSummary.cGravityLoadComponent = this.cGravityLoadComponent.Clone();
            rForceSummary.cOffsetBendingLoadComponent = this.cOffsetBendingLoadComponent.Clone();
            rForceSummary.cTensionLoadComponent = this.cTensionLoadComponent.Clone();

            return rForceSummary;
        }

        /// <summary>
        /// Adds each component of pOther into the matching component here. Heights and cElement are
        /// left unchanged, so the summary stays tied to the element it started with.
        /// </summary>
        public void Combine(ForceSummary pOther)
        {
            cWindLoadComponent.Plus(pOther.cWindLoadComponent);
            cGravityLoadComponent.Plus(pOther.cGravityLoadComponent);
            cOffsetBendingLoadComponent.Plus(pOther.cOffsetBendingLoadComponent);
            cTensionLoadComponent.Plus(pOther.cTensionLoadComponent);
        }

        /// <summary>
        /// Sums wind, tension and gravity along axis A; ForceAxisB below follows the same pattern.
        /// </summary>
        public Double ForceAxisA
        {
            get
            {
                return (cWindLoadComponent.cForceAxisA + cTensionLoadComponent.cForceAxisA + cGravityLoadComponent.cForceAxisA);
            }
        }

        /// <summary>
        /// Same sum without the tension component.
        /// </summary>
        public Double ForceAxisANoTension
        {
            get
            {
                return (cWindLoadComponent.cForceAxisA + cGravityLoadComponent.cForceAxisA);
            }
        }

        /// <summary>
        /// Uses the components' RawForceAxis values instead of their cForceAxis fields.
        /// </summary>
        public Double RawForceAxisB
        {
            get
            {
                return (cWindLoadComponent.RawForceAxisB + cTensionLoadComponent.RawForceAxisB + cGravityLoadComponent.RawForceAxisB);
            }
        }
        public Double RawForceAxisA
        {
            get
            {
                return (cWindLoadComponent.RawForceAxisA + cTensionLoadComponent.RawForceAxisA + cGravityLoadComponent.RawForceAxisA);
            }
        }


        public Double ForceAxisB
        {
            get
            {
                return (cWindLoadComponent.cForceAxisB + cTensionLoadComponent.cForceAxisB + cGravityLoadComponent.cForceAxisB);
            }
        }

        public Double ForceAxisBNoTension
        {
            get
            {
                return (cWindLoadComponent.cForceAxisB + cGravityLoadComponent.cForceAxisB);
            }
        }

        public Double ForceVertical
        {
            get
            {
                return (cWindLoadComponent.cForceVertical + cTensionLoadComponent.cForceVertical + cGravityLoadComponent.cForceVertical);
            }
        }

        /// <summary>
        /// Resultant of the two axis totals: axes of 3 and 4 give 5.
        /// </summary>
        public Double ForceHorizontalMagnitude
        {
            get
            {
                double lHorizontalMagnitude = Math.Sqrt(Math.Pow(ForceAxisA, 2) + Math.Pow(ForceAxisB, 2));
                return lHorizontalMagnitude;
            }
        }

        public Double RawForceHorizontalMagnitude
        {
            get
            {
                double lHorizontalMagnitude = Math.Sqrt(Math.Pow(RawForceAxisA, 2) + Math.Pow(RawForceAxisB, 2));
                return lHorizontalMagnitude;
            }
        }

        /// <summary>
        /// Direction of the resultant horizontal force, computed by LoadComponent.GetVectorAngle
        /// from the two axis totals.
        /// </summary>
        public Double ForceHorizontalAngle
        {
           get
           {
                double lHorizontalAngle = LoadComponent.GetVectorAngle(ForceAxisA, ForceAxisB, 0, 0);
                return lHorizontalAngle;
           }
        }

        public Double BendingAxisA
        {
            get
            {
                return (cOffsetBendingLoadComponent.cBendingLoadAxisA);
            }
        }
        public Double BendingAxisB
        {
            get
            {
                return (cOffsetBendingLoadComponent.cBendingLoadAxisB);
            }
        }
        /// <summary>
        /// Moment from the axis-A force over a lever arm of pHeightInInches converted to feet, plus
        /// the offset bending on that axis. For example, 100 lbs at 360 inches gives 3000 ft-lbs
        /// plus cBendingLoadAxisA.
        /// </summary>
        public Double BendingLoadAxisA(Double pHeightInInches)
        {
            return ((ForceAxisA * (pHeightInInches / 12.0)) + cOffsetBendingLoadComponent.cBendingLoadAxisA);
        }

        public Double BendingLoadAxisB(Double pHeightInInches)
        {
            return ((ForceAxisB * (pHeightInInches / 12.0)) + cOffsetBendingLoadComponent.cBendingLoadAxisB);
        }

        public Double BendingLoadAxisANoTension(Double pHeightInInches)
        {
            return ((ForceAxisANoTension * (pHeightInInches / 12.0)) + cOffsetBendingLoadComponent.cBendingLoadAxisA);
        }

        public Double BendingLoadAxisBNoTension(Double pHeightInInches)
        {
            return ((ForceAxisBNoTension * (pHeightInInches / 12.0)) + cOffsetBendingLoadComponent.cBendingLoadAxisB);
        }

        /// <summary>
        /// The height argument is not used; the torsion is the same at every height and equals
        /// Torque.
        /// </summary>
        public Double BendingLoadVerticalTorsion(Double pHeight)
        {
            return (cOffsetBendingLoadComponent.GetBendingLoadVerticalTorsion());
        }


        /// <summary>
        /// Combines the two axis moments at the same height into one magnitude; BendingAngle gives
        /// its direction.
        /// </summary>
        public Double BendingMagnitude(Double pHeight)
        {
            double lHorizontalMagnitude = Math.Sqrt(Math.Pow(BendingLoadAxisA(pHeight), 2) + Math.Pow(BendingLoadAxisB(pHeight), 2));
            return lHorizontalMagnitude;
        }

        public Double BendingAngle(Double pHeight)
        {
            double lHorizontalAngle = LoadComponent.GetVectorAngle(BendingLoadAxisA(pHeight), BendingLoadAxisB(pHeight), 0, 0);
            return lHorizontalAngle;
        }

        /// <summary>
        /// Same resultant, built from the moments that leave out tension.
        /// </summary>
        public Double BendingMagnitudeNoTension(Double pHeight)
        {
            double lHorizontalMagnitude = Math.Sqrt(Math.Pow(BendingLoadAxisANoTension(pHeight), 2) + Math.Pow(BendingLoadAxisBNoTension(pHeight), 2));
            return lHorizontalMagnitude;
        }

        public Double BendingAngleNoTension(Double pHeight)
        {
            double lHorizontalAngle = LoadComponent.GetVectorAngle(BendingLoadAxisANoTension(pHeight), BendingLoadAxisBNoTension(pHeight), 0, 0);
            return lHorizontalAngle;
        }

        public Double Torque
        {
            get
            {
                return (cOffsetBendingLoadComponent.GetBendingLoadVerticalTorsion());
            }
        }
    }
}
