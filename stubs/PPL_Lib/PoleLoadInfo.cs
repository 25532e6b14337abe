// Stand-in for the host library's load information of a pole. The host's structural analysis is not
// rebuilt: it holds the pole it was made for.
namespace PPL_Lib
{
    public partial class PoleLoadInfo
    {
        public PPLPole cPole;

        public PoleLoadInfo(PPLPole pPole)
        {
            cPole = pPole;
        }
    }
}
