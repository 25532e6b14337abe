// Stand-in for the host library's element attributes the PIDS delivery (018) reads on any pole kind (the
// other attributes it reads or writes are declared for 019 and the reports).
namespace PPL_Lib
{
    public abstract partial class PPLPole { private static object[] cDefaults_018 = { "Aux Data 2", "", "Aux Data 6", "", "Aux Data 7", "" }; }
}
