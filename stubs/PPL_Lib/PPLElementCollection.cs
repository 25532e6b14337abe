// Stand-in for the host library's element list, and the pole's list of its elements.
using System.Collections.Generic;

namespace PPL_Lib
{
    public class PPLElementCollection : List<PPLElement>
    {
    }

    public abstract partial class PPLPole
    {
        /// <summary>The pole and every element on it, depth first.</summary>
        public PPLElementCollection GetElementList()
        {
            PPLElementCollection lList = new PPLElementCollection();
            lList.AddRange(Descendants());
            return lList;
        }
    }
}
