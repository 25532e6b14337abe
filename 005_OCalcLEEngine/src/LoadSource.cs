/*
 * Abstract base for anything that loads the pole. Each subclass turns itself into a ForceSummary
 * for a LoadCase. The base keeps the attached pole so heights can be measured from the groundline,
 * the butt or the tip, and offers helpers that format lengths and angles for ToString overrides.
 */
using System;

namespace OCalcLE_Engine
{
    public abstract class LoadSource
    {
        public enum ZONE
        {
            Distribution,
            Service,
            Communications,
            All
        }

        public abstract ForceSummary BuildForceSummary(LoadCase pLoadCase);

        Pole cPoleAttachedTo;
        /// <summary>
        /// A null pole is replaced with a new Pole, so the height properties can read its length
        /// and setting depth.
        /// </summary>
        public LoadSource(Pole pPoleAttachedTo)
        {
            cPoleAttachedTo = pPoleAttachedTo;
            if (cPoleAttachedTo == null)
            {
                cPoleAttachedTo = new Pole();
            }
        }

        public virtual void SetPole(Pole pPole)
        {
            cPoleAttachedTo = pPole;
        }

        public virtual String Name { get; set; }
        public virtual int Quantity { get; set; }

        public override String ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Returns height from the pole butt to the load source, in inches.
        /// Height from butt increases as pole setting depth increases.
        /// </summary>
        public virtual double HeightFromButtInInches()
        {
            return HeightFromGroundlineInInches + cPoleAttachedTo.SettingDepthInInches;
        }

        public virtual double HeightFromGroundlineInInches { get; set; }

		/// <summary>
		/// Measured down from the tip: a 480 inch pole set 72 inches deep, with the source 300
		/// inches above ground, gives 108. The setter inverts this and stores a groundline height.
		/// </summary>
		public virtual double DistanceFromTipInInches
		{
			get 
			{
				return cPoleAttachedTo.LengthInInches - cPoleAttachedTo.SettingDepthInInches - HeightFromGroundlineInInches;
			}
			set 
			{
				HeightFromGroundlineInInches = cPoleAttachedTo.LengthInInches - cPoleAttachedTo.SettingDepthInInches - value;
			}
		}

		public virtual double WindDragCoefficient { get; set; }

		public virtual Boolean Selected { get; set; }

        public virtual ZONE Zone {get; set;}

        /// <summary>
        /// Rounds inches to whole feet and appends a double-quote mark: 160 inches gives 13.
        /// </summary>
        protected String SFeet(Double pInches)
        {
            return (Math.Round(pInches / 12)).ToString() + "\"";
        }

        /// <summary>
        /// Rounds to whole degrees and wraps into 0..359: -30 gives 330 and 725 gives 5.
        /// </summary>
        protected String SAngle(Double pDegrees)
        {
            int lA = (int)Math.Round(pDegrees);

            while (lA < 0)
            {
                lA += 360;
            }
            while (lA >= 360)
            {
                lA -= 360;
            }

            return lA.ToString() + "°";
        }

    }
}
