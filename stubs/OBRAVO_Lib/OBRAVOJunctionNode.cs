// Stand-in for the host's structural library OBRAVO_Lib: OBRAVOJunctionNode, a junction node joining members of the frame model, an element of the host's
// element tree whose attributes are read and written through PPLElement's GetValue*/SetValue.
using PPL_Lib;

namespace OBRAVO_Lib
{
    public class OBRAVOJunctionNode : PPLElement
    {
        public OBRAVOJunctionNode(PPLSchema pSchema) : base(pSchema) { }
    }
}
