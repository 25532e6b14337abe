/*
 * Wraps one PPLCapacityAdjustment element so its named values can be read and edited as typed .NET
 * properties. Each getter reads from the wrapped element by a fixed string key on every call. Each
 * setter writes back under the same key, so the helper holds nothing of its own beyond the element
 * reference. The Category and Description attributes group and label the properties for any
 * component that reads System.ComponentModel metadata.
 */
using PPL_Lib;
using System.ComponentModel;
using static PPL_Lib.PPLElement;

namespace RenvoNia
{
    public class PPLCapacityAdjustmentHelper
    {
        /// <summary>
        /// The single wrapped element; every property below reads and writes through it rather than
        /// through a local copy.
        /// </summary>
        PPLCapacityAdjustment cElement;
        /// <summary>
        /// Nothing checks pElement for null, so a null element only shows up at the first property
        /// access.
        /// </summary>
        public PPLCapacityAdjustmentHelper( PPLCapacityAdjustment pElement )
        {
            cElement = pElement;
        }
        public PPLCapacityAdjustment Element {
            get{
                return cElement;
            }
        }

        /// <summary>
        /// Each key string must match the element's stored key exactly; renaming the C# property
        /// does not change the key it uses.
        /// </summary>
        [Category("Standard"),
        Description("Description")]
        public string Description{
            get{
                return cElement.GetValueString("Description");
            }
            set{
                cElement.SetValue("Description", value);
            }
        }

        [Category("Standard"),
        Description("Owner")]
        public string Owner{
            get{
                return cElement.GetValueString("Owner");
            }
            set{
                cElement.SetValue("Owner", value);
            }
        }

        [Category("Standard"),
        Description("HeightInInches")]
        public double HeightInInches{
            get{
                return cElement.GetValueDouble("HeightInInches");
            }
            set{
                cElement.SetValue("HeightInInches", value);
            }
        }

        [Category("Standard"),
        Description("CoordinateZ")]
        public double CoordinateZ{
            get{
                return cElement.GetValueDouble("CoordinateZ");
            }
            set{
                cElement.SetValue("CoordinateZ", value);
            }
        }

        [Category("Standard"),
        Description("CoordinateA")]
        public double CoordinateA{
            get{
                return cElement.GetValueDouble("CoordinateA");
            }
            set{
                cElement.SetValue("CoordinateA", value);
            }
        }

        [Category("Standard"),
        Description("MomentCapacity")]
        public double MomentCapacity{
            get{
                return cElement.GetValueDouble("MomentCapacity");
            }
            set{
                cElement.SetValue("MomentCapacity", value);
            }
        }

        [Category("Standard"),
        Description("BucklingCapacity")]
        public double BucklingCapacity{
            get{
                return cElement.GetValueDouble("BucklingCapacity");
            }
            set{
                cElement.SetValue("BucklingCapacity", value);
            }
        }
    }
}
