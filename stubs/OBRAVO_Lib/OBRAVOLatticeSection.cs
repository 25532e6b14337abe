// Stand-in for the host's structural library OBRAVO_Lib: OBRAVOLatticeSection, a section of a lattice structure, an element of the host's
// element tree whose attributes are read and written through PPLElement's GetValue*/SetValue.
using PPL_Lib;

namespace OBRAVO_Lib
{
    public class OBRAVOLatticeSection : PPLElement
    {
        public OBRAVOLatticeSection(PPLSchema pSchema) : base(pSchema) { }
    }
}
