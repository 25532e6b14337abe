// Stand-in for the host library's catalog serializer: an element tree kept as XML under a named block,
// in the stand-in's pole-file form (one XML element per element named by its schema key, Guid, the
// description override, <Attr> per value differing from its default, <WDS> per working-data entry, then
// the children). Serializing an element into an empty serializer stores it; into a loaded one restores it.
using System;
using System.Collections.Generic;
using System.Globalization;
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
                cRoot = Write(pElem);
            else
                Restore(pElem, cRoot);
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

        private XmlElement Write(PPLElement pElem)
        {
            XmlElement lXml = cDocument.CreateElement(XmlConvert.EncodeName(pElem.GetSchemaKey()));
            lXml.SetAttribute("Guid", pElem.Guid.ToString());
            if (pElem.cDescriptionOverride.Length > 0) lXml.SetAttribute("Desc", pElem.cDescriptionOverride);
            if (pElem.TreeNodeExpanded) lXml.SetAttribute("Expanded", "true");
            PPLGridModel.Object lObject = pElem.Object;
            foreach (KeyValuePair<string, object> lPair in pElem.Data)
            {
                PPLGridModel.Attribute lAttr = lObject == null ? null : lObject.Find(lPair.Key);
                if (lAttr != null && Equals(lAttr.cDefaultValue, lPair.Value)) continue;
                XmlElement lValue = cDocument.CreateElement("Attr");
                lValue.SetAttribute("Name", lPair.Key);
                lValue.InnerText = Convert.ToString(lPair.Value, CultureInfo.InvariantCulture);
                lXml.AppendChild(lValue);
            }
            foreach (KeyValuePair<string, string> lPair in pElem.cWorkingDataStore)
            {
                XmlElement lValue = cDocument.CreateElement("WDS");
                lValue.SetAttribute("Key", lPair.Key);
                lValue.InnerText = lPair.Value ?? "";
                lXml.AppendChild(lValue);
            }
            foreach (PPLElement lChild in pElem.Children) lXml.AppendChild(Write(lChild));
            return lXml;
        }

        private static void Restore(PPLElement pElem, XmlElement pXml)
        {
            string lGuid = pXml.GetAttribute("Guid");
            if (lGuid.Length > 0) pElem.Guid = new Guid(lGuid);
            pElem.cDescriptionOverride = pXml.GetAttribute("Desc");
            pElem.TreeNodeExpanded = pXml.GetAttribute("Expanded") == "true";
            pElem.Children.Clear();
            foreach (XmlNode lNode in pXml.ChildNodes)
            {
                XmlElement lXml = lNode as XmlElement;
                if (lXml == null) continue;
                if (lXml.LocalName == "Attr")
                    pElem.SetValue(lXml.GetAttribute("Name"), lXml.InnerText);
                else if (lXml.LocalName == "WDS")
                    pElem.WriteWorkingDataStore(lXml.GetAttribute("Key"), lXml.InnerText);
                else
                {
                    PPLElement lChild = PPLElement.ClassFactory(XmlConvert.DecodeName(lXml.LocalName), pElem.OwnSchema());
                    Restore(lChild, lXml);
                    pElem.AddChild(lChild);
                }
            }
        }
    }
}
