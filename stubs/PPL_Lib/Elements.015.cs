// Stand-in for the host library's element attributes that the collected-pole import (015) writes
// on the insulators it hangs the collected spans from.
namespace PPL_Lib
{
    public partial class PPLInsulator
    {
        private static object[] cDefaults_015 = { "Owner", "", "Type", "", "CoordinateZ", 0.0, "CoordinateA", 0.0 };
    }
}
