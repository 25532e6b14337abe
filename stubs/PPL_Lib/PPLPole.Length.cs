// Stand-in for the host library's pole length as the PIDS delivery (018) reads it.
namespace PPL_Lib
{
    public abstract partial class PPLPole
    {
        /// <summary>The pole's length (attribute LengthInInches).</summary>
        public double LengthInInches
        {
            get { return GetValueDouble("LengthInInches"); }
        }
    }
}
