// Stand-in for the host's pole and catalog files: plain XML, one XML element per PPLElement named by
// its schema key, with its Guid, one <Attr> per value that differs from the default, one <WDS> per
// working-data-store entry, then its children.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace PPL_Lib
{
    public static class PoleFile
    {
        public static void Write(PPLElement pRoot, Stream pStream)
        {
            XmlWriterSettings lSettings = new XmlWriterSettings { Indent = true, CloseOutput = false };
            using (XmlWriter lWriter = XmlWriter.Create(pStream, lSettings))
            {
                lWriter.WriteStartDocument();
                WriteElement(lWriter, pRoot);
                lWriter.WriteEndDocument();
            }
        }

        public static void Write(PPLElement pRoot, string pPath)
        {
            using (FileStream lStream = new FileStream(pPath, FileMode.Create, FileAccess.Write))
                Write(pRoot, lStream);
        }

        private static void WriteElement(XmlWriter pWriter, PPLElement pElem)
        {
            pWriter.WriteStartElement(XmlConvert.EncodeName(pElem.GetSchemaKey()));
            pWriter.WriteAttributeString("Guid", pElem.Guid.ToString());
            PPLGridModel.Object lObject = pElem.Object;
            foreach (KeyValuePair<string, object> lPair in pElem.Data)
            {
                PPLGridModel.Attribute lAttr = lObject == null ? null : lObject.Find(lPair.Key);
                if (lAttr != null && Equals(lAttr.cDefaultValue, lPair.Value)) continue;
                pWriter.WriteStartElement("Attr");
                pWriter.WriteAttributeString("Name", lPair.Key);
                pWriter.WriteString(Convert.ToString(lPair.Value, CultureInfo.InvariantCulture));
                pWriter.WriteEndElement();
            }
            foreach (KeyValuePair<string, string> lPair in pElem.cWorkingDataStore)
            {
                pWriter.WriteStartElement("WDS");
                pWriter.WriteAttributeString("Key", lPair.Key);
                pWriter.WriteString(lPair.Value ?? "");
                pWriter.WriteEndElement();
            }
            foreach (PPLElement lChild in pElem.Children) WriteElement(pWriter, lChild);
            pWriter.WriteEndElement();
        }

        public static PPLElement Read(Stream pStream, PPLSchema pSchema)
        {
            XmlDocument lDoc = new XmlDocument();
            lDoc.Load(pStream);
            return ReadElement(lDoc.DocumentElement, pSchema);
        }

        public static PPLElement Read(string pPath, PPLSchema pSchema)
        {
            using (FileStream lStream = File.OpenRead(pPath)) return Read(lStream, pSchema);
        }

        private static PPLElement ReadElement(XmlElement pNode, PPLSchema pSchema)
        {
            PPLElement lElem = PPLElement.ClassFactory(XmlConvert.DecodeName(pNode.LocalName), pSchema);
            string lGuid = pNode.GetAttribute("Guid");
            if (lGuid.Length > 0) lElem.Guid = new Guid(lGuid);
            foreach (XmlNode lChild in pNode.ChildNodes)
            {
                XmlElement lXml = lChild as XmlElement;
                if (lXml == null) continue;
                if (lXml.LocalName == "Attr")
                    lElem.SetValue(lXml.GetAttribute("Name"), lXml.InnerText);
                else if (lXml.LocalName == "WDS")
                    lElem.WriteWorkingDataStore(lXml.GetAttribute("Key"), lXml.InnerText);
                else
                    lElem.AddChild(ReadElement(lXml, pSchema));
            }
            return lElem;
        }
    }
}
