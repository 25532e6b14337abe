// Stand-in for the host library's pole loading results handed to the elements' report lines; the host's
// structural analysis is not rebuilt, so it carries none.
namespace PPL_Lib
{
    public class PoleLoadInfo
    {
    }
}
