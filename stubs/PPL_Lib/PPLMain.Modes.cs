// Stand-in for the host main window's modes: whether lattice structures may be built (the stand-in host
// builds them, see CreateNewPole) and whether the host runs as a read-only viewer (it never does here).
namespace PPL_Lib
{
    public partial class PPLMain
    {
        public static bool gAllowLatticeStructures = true;

        public bool ViewerMode { get; set; }
    }
}
