// Stand-in for the host library's grid model: an element kind's schema name and each attribute's
// editing type, as the SQL plug-in (021) reads them.
namespace PPL_Lib
{
    public partial class PPLGridModel
    {
    public partial class Object
    {
        /// <summary>The schema key of this element kind.</summary>
        public string cObjectName
        {
            get { return cKey; }
            set { cKey = value; }
        }
    }

    public partial class Attribute
    {
        /// <summary>The attribute's editing type: the kind of value its default holds.</summary>
        public ATTR_TYPE cAttrType
        {
            get
            {
                switch (cType)
                {
                    case ATTR_TYPE.STRING: return ATTR_TYPE.cAttrTextOneLiner;
                    case ATTR_TYPE.DOUBLE: return ATTR_TYPE.cAttrDouble;
                    case ATTR_TYPE.INTEGER: return ATTR_TYPE.cAttrInt;
                    case ATTR_TYPE.BOOLEAN: return ATTR_TYPE.cAttrBool;
                    case ATTR_TYPE.ENUMERATION: return ATTR_TYPE.cAttrComboBox;
                    case ATTR_TYPE.COLOR: return ATTR_TYPE.cAttrColor;
                    default: return cType;
                }
            }
        }
    }
}
}
