// Stand-in for WPF's System.Windows.Media.Media3D.Model3DGroup, the type of the host elements' 3D mesh
// methods. Mono has no WPF, and a WPF type in a virtual signature stops the type from loading, so this
// empty placeholder keeps the signatures; WPF 3D rendering is not rebuilt.
namespace System.Windows.Media.Media3D
{
    public class Model3DGroup
    {
    }
}
