// Stand-in for the host's structural library OBRAVO_Lib: OBRAVONode, a node of the lattice structure's frame model, an element of the host's
// element tree whose attributes are read and written through PPLElement's GetValue*/SetValue.
using PPL_Lib;

namespace OBRAVO_Lib
{
    public class OBRAVONode : PPLElement
    {
        public OBRAVONode(PPLSchema pSchema) : base(pSchema) { }
    }
}
