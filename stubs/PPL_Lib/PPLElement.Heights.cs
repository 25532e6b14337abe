// Stand-in for the host library's element heights and attribute labels: an element's CoordinateZ is its
// height in inches above its parent's, so the height above the ground line adds them up to the ground line;
// an attribute's label is its schema display name.
namespace PPL_Lib
{
    public partial class PPLElement
    {
        /// <summary>Height in inches above the ground line.</summary>
        public double GetRealWorldHeightFromGL()
        {
            double lHeight = 0;
            for (PPLElement lElem = this; lElem != null && !(lElem is PPLGroundLine); lElem = lElem.Parent)
                lHeight += lElem.GetValueDouble("CoordinateZ");
            return lHeight;
        }

        /// <summary>The label the attribute grid shows for the attribute.</summary>
        public string GetDisplayedLabel(string pName)
        {
            PPLGridModel.Attribute lAttr = Object == null ? null : Object.Find(pName);
            return lAttr == null || string.IsNullOrEmpty(lAttr.DisplayedName) ? pName : lAttr.DisplayedName;
        }
    }
}
