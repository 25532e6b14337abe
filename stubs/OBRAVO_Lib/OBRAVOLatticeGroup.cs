// Stand-in for the host's structural library OBRAVO_Lib: OBRAVOLatticeGroup, a group of lattice members, an element of the host's
// element tree whose attributes are read and written through PPLElement's GetValue*/SetValue.
using PPL_Lib;

namespace OBRAVO_Lib
{
    public class OBRAVOLatticeGroup : PPLElement
    {
        public OBRAVOLatticeGroup(PPLSchema pSchema) : base(pSchema) { }
    }
}
