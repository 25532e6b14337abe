// Stand-in for the host library's pole members the PIDS delivery reads: the pole's images and its length.
using System.Collections.Generic;

namespace PPL_Lib
{
    /// <summary>The images kept with a pole: their file paths.</summary>
    public class PPLImageCollection
    {
        public List<string> cImages = new List<string>();
    }

    public abstract partial class PPLPole
    {
        public PPLImageCollection cImages = new PPLImageCollection();

        /// <summary>The pole's length (attribute LengthInInches).</summary>
        public double LengthInInches
        {
            get { return GetValueDouble("LengthInInches"); }
        }
    }
}
