/*
 * Wraps a PPLTap and exposes four of its stored values as typed properties grouped under Standard.
 * Each getter and setter forwards to the element's GetValueString, GetValueDouble or SetValue
 * under a key equal to the property name, and the helper keeps no state beyond the element.
 */
using PPL_Lib;
using System.ComponentModel;


namespace RenvoNia
{
    public class PPLTapHelper
    {
        private PPLTap cElement;
        /// <summary>
        /// Stored without any check, so a bad element only shows up when a property is first used.
        /// </summary>
        public PPLTapHelper(PPLTap pElement)
        {
            cElement = pElement;
        }

        public PPLTap Element
        {
            get { return cElement; }
        }

        #region Standard

        [CategoryAttribute("Standard")]
        [DescriptionAttribute("Description")]
        public string Description
        {
            get
            {
              return cElement.GetValueString("Description");
            }
            set
            {
              cElement.SetValue("Description", value);
            }
        }

        [CategoryAttribute("Standard")]
        [DescriptionAttribute("Owner")]
        public string Owner
        {
            get
            {
              return cElement.GetValueString("Owner");
            }
            set
            {
              cElement.SetValue("Owner", value);
            }
        }

        [CategoryAttribute("Standard")]
        [DescriptionAttribute("CoordinateA")]
        public double CoordinateA
        {
            get
            {
              return cElement.GetValueDouble("CoordinateA");
            }
            set
            {
              cElement.SetValue("CoordinateA", value);
            }
        }

        /// <summary>
        /// The value is passed through unchanged; the helper applies no unit conversion.
        /// </summary>
        [CategoryAttribute("Standard")]
        [DescriptionAttribute("OffsetInches")]
        public double OffsetInches
        {
            get
            {
              return cElement.GetValueDouble("OffsetInches");
            }
            set
            {
              cElement.SetValue("OffsetInches", value);
            }
        }

        #endregion Standard
    }
}
