// Stand-in for the host's structural library OBRAVO_Lib: OBRAVOMaterial, a material of the frame model's members, an element of the host's
// element tree whose attributes are read and written through PPLElement's GetValue*/SetValue.
using PPL_Lib;

namespace OBRAVO_Lib
{
    public class OBRAVOMaterial : PPLElement
    {
        public OBRAVOMaterial(PPLSchema pSchema) : base(pSchema) { }
    }
}
