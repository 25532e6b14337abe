// Stand-in for the host library's catalog serializer: an element tree kept as XML under a named block,
// in the stand-in's pole-file form (PoleFile). Serializing an element into an empty serializer stores it;
// into a loaded one restores it.
using System;
using System.Xml;

namespace PPL_Lib
{
    public class PPLSerializer
    {
        private readonly string cName;
        private XmlDocument cDocument = new XmlDocument();
        private XmlElement cRoot;

        public PPLSerializer(string pName)
        {
            cName = pName;
        }

        public void Exchange(PPLElement pElem)
        {
            if (cRoot == null)
                cRoot = PoleFile.ToXml(cDocument, pElem);
            else
                PoleFile.Restore(pElem, cRoot, pElem.OwnSchema());
        }

        public void Clear()
        {
            cRoot = null;
        }

        public void SaveToXMLstream(XmlWriter pWriter)
        {
            pWriter.WriteStartElement(cName);
            if (cRoot != null) cRoot.WriteTo(pWriter);
            pWriter.WriteEndElement();
        }

        /// <summary>Reads the serializer's block the reader stands on.</summary>
        public void LoadFromXMLstream(XmlReader pReader)
        {
            XmlNode lBlock = cDocument.ReadNode(pReader);
            cRoot = null;
            foreach (XmlNode lChild in lBlock.ChildNodes)
            {
                if (lChild is XmlElement) { cRoot = (XmlElement)lChild; break; }
            }
            if (cRoot == null) throw new FormatException("No element in " + lBlock.Name);
        }
    }
}
