/*
 * Exposes a PPLLatticeStructure element's stored values as typed properties: strings, doubles and
 * one Boolean. Each is read with the GetValue call that matches its type and written with SetValue
 * under the same key. The getters go to the element on every call, so the helper keeps only the
 * element reference. The properties fall into a Standard group and a Gravity group, which holds
 * three separate acceleration components.
 */
using System;
using PPL_Lib;
using System.ComponentModel;
using static PPL_Lib.PPLElement;

namespace RenvoNia
{
    public class PPLLatticeStructureHelper
    {
        /// <summary>
        /// The wrapped element, set once by the constructor and returned unchanged by Element.
        /// </summary>
        PPLLatticeStructure cElement;
        public PPLLatticeStructureHelper( PPLLatticeStructure pElement )
        {
            cElement = pElement;
        }
        public PPLLatticeStructure Element {
            get{
                return cElement;
            }
        }

        /// <summary>
        /// The C# name uses an underscore because a property name cannot hold a space, while the
        /// key that is read and written keeps the space as "Pole Number".
        /// </summary>
        [Category("Standard"),
        Description("Pole Number")]
        public string Pole_Number{
            get{
                return cElement.GetValueString("Pole Number");
            }
            set{
                cElement.SetValue("Pole Number", value);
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
        Description("LineOfLead")]
        public double LineOfLead{
            get{
                return cElement.GetValueDouble("LineOfLead");
            }
            set{
                cElement.SetValue("LineOfLead", value);
            }
        }

        [Category("Standard"),
        Description("NodeRenderDiam")]
        public double NodeRenderDiam{
            get{
                return cElement.GetValueDouble("NodeRenderDiam");
            }
            set{
                cElement.SetValue("NodeRenderDiam", value);
            }
        }

        [Category("Standard"),
        Description("BeamRenderDiam")]
        public double BeamRenderDiam{
            get{
                return cElement.GetValueDouble("BeamRenderDiam");
            }
            set{
                cElement.SetValue("BeamRenderDiam", value);
            }
        }

        /// <summary>
        /// Read with GetValueBoolean rather than a string or double call, so this key is treated as
        /// a Boolean value.
        /// </summary>
        [Category("Standard"),
        Description("RenderLoads")]
        public Boolean RenderLoads{
            get{
                return cElement.GetValueBoolean("RenderLoads");
            }
            set{
                cElement.SetValue("RenderLoads", value);
            }
        }

        /// <summary>
        /// These three keys must be spelled exactly as the element stores them; X, Y and Z are
        /// separate entries, so each axis is read and written on its own, and setting one leaves
        /// the other two untouched.
        /// </summary>
        [Category("Gravity"),
        Description("GravitationalAccellerationX")]
        public double GravitationalAccellerationX{
            get{
                return cElement.GetValueDouble("GravitationalAccellerationX");
            }
            set{
                cElement.SetValue("GravitationalAccellerationX", value);
            }
        }

        [Category("Gravity"),
        Description("GravitationalAccellerationY")]
        public double GravitationalAccellerationY{
            get{
                return cElement.GetValueDouble("GravitationalAccellerationY");
            }
            set{
                cElement.SetValue("GravitationalAccellerationY", value);
            }
        }

        [Category("Gravity"),
        Description("GravitationalAccellerationZ")]
        public double GravitationalAccellerationZ{
            get{
                return cElement.GetValueDouble("GravitationalAccellerationZ");
            }
            set{
                cElement.SetValue("GravitationalAccellerationZ", value);
            }
        }
    }
}
