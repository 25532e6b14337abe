// Stand-in for the host library's lattice elements: the attributes the DXF import (004) writes.
namespace PPL_Lib
{
    public partial class PPLLatticeSection { private static object[] cDefaults_004 = { "Name", "" }; }

    public partial class PPLLatticeGroup { private static object[] cDefaults_004 = { "Name", "" }; }

    public partial class PPLMaterial { private static object[] cDefaults_004 = { "Name", "" }; }

    public partial class PPLNode { private static object[] cDefaults_004 = { "Name", "", "CoordinateX", 0.0, "CoordinateY", 0.0, "CoordinateZ", 0.0 }; }
}
