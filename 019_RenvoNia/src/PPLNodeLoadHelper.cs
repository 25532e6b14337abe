/*
 * Wraps one PPLNodeLoad and exposes its stored values as typed properties with component-model
 * Category and Description attributes. Each property reads and writes through the element by key,
 * so the helper caches nothing. There are no string-to-enum conversions here, only strings and
 * doubles passed straight through.
 */
using PPL_Lib;

namespace RenvoNia
{
    public class PPLNodeLoadHelper
    {
        /// <summary>
        /// Element returns the wrapped load for access beyond these properties.
        /// </summary>
        PPLNodeLoad cElement; public PPLNodeLoad Element { get { return cElement; } }
        /// <summary>
        /// No null check; a null load fails on first property use.
        /// </summary>
        public PPLNodeLoadHelper(PPLNodeLoad pElement)
        {
            cElement = pElement;
        }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("Description")]
        public string Description { get { return cElement.GetValueString("Description"); }set{cElement.SetValue("Description", value);} }
        [System.ComponentModel.Description("Name")]
        [System.ComponentModel.Category("Standard")]
        public string Name { get { return cElement.GetValueString("Name"); }set{cElement.SetValue("Name", value);} }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("LoadX")]
        public double LoadX { get { return cElement.GetValueDouble("LoadX"); }set{cElement.SetValue("LoadX", value);} }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("LoadY")]
        public double LoadY { get { return cElement.GetValueDouble("LoadY"); }set{cElement.SetValue("LoadY", value);} }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("LoadZ")]
        public double LoadZ { get { return cElement.GetValueDouble("LoadZ"); }set{cElement.SetValue("LoadZ", value);} }
        /// <summary>
        /// The moment components follow the same pattern as the loads, as separate doubles with no
        /// conversion.
        /// </summary>
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("MomentX")]
        public double MomentX { get { return cElement.GetValueDouble("MomentX"); }set{cElement.SetValue("MomentX", value);} }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("MomentY")]
        public double MomentY { get { return cElement.GetValueDouble("MomentY"); }set{cElement.SetValue("MomentY", value);} }
        [System.ComponentModel.Category("Standard")]
        [System.ComponentModel.Description("MomentZ")]
        public double MomentZ { get { return cElement.GetValueDouble("MomentZ"); }set{cElement.SetValue("MomentZ", value);} }
    }
}
