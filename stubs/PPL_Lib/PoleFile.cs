// Stand-in for the host's pole and catalog files: plain XML, one XML element per PPLElement named by
// its schema key, with its Guid (and its description override and expansion when set), one <Attr> per
// value that differs from the default, one <WDS> per working-data-store entry, then its children.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace PPL_Lib
{
    /// <summary>
    /// Write saves a tree through the recursive ToXml; Read rebuilds it through FromXml, which
    /// makes each element from its decoded tag and hands it to Restore. Restore replaces children
    /// but sets values and working data over those the element holds, so a value omitted as equal
    /// to its default keeps the element's current one. Values are written in invariant culture and
    /// restored as text.
    /// </summary>
    public static class PoleFile
    {
        public static void Write(PPLElement pRoot, Stream pStream)
        {
            XmlDocument lDoc = new XmlDocument();
            lDoc.AppendChild(lDoc.CreateXmlDeclaration("1.0", "utf-8", null));
            lDoc.AppendChild(ToXml(lDoc, pRoot));
            XmlWriterSettings lSettings = new XmlWriterSettings { Indent = true, CloseOutput = false };
            using (XmlWriter lWriter = XmlWriter.Create(pStream, lSettings)) lDoc.Save(lWriter);
        }

        public static void Write(PPLElement pRoot, string pPath)
        {
            using (FileStream lStream = new FileStream(pPath, FileMode.Create, FileAccess.Write))
                Write(pRoot, lStream);
        }

        /// <summary>The element and everything below it as an XML element of the document.</summary>
        public static XmlElement ToXml(XmlDocument pDoc, PPLElement pElem)
        {
            XmlElement lXml = pDoc.CreateElement(XmlConvert.EncodeName(pElem.GetSchemaKey()));
            lXml.SetAttribute("Guid", pElem.Guid.ToString());
            if (pElem.cDescriptionOverride.Length > 0) lXml.SetAttribute("Desc", pElem.cDescriptionOverride);
            if (pElem.TreeNodeExpanded) lXml.SetAttribute("Expanded", "true");
            PPLGridModel.Object lObject = pElem.Object;
            foreach (KeyValuePair<string, object> lPair in pElem.Data)
            {
                PPLGridModel.Attribute lAttr = lObject == null ? null : lObject.Find(lPair.Key);
                if (lAttr != null && Equals(lAttr.cDefaultValue, lPair.Value)) continue;
                XmlElement lValue = pDoc.CreateElement("Attr");
                lValue.SetAttribute("Name", lPair.Key);
                lValue.InnerText = Convert.ToString(lPair.Value, CultureInfo.InvariantCulture);
                lXml.AppendChild(lValue);
            }
            foreach (KeyValuePair<string, string> lPair in pElem.cWorkingDataStore)
            {
                XmlElement lValue = pDoc.CreateElement("WDS");
                lValue.SetAttribute("Key", lPair.Key);
                lValue.InnerText = lPair.Value ?? "";
                lXml.AppendChild(lValue);
            }
            foreach (PPLElement lChild in pElem.Children) lXml.AppendChild(ToXml(pDoc, lChild));
            return lXml;
        }

        public static PPLElement Read(Stream pStream, PPLSchema pSchema)
        {
            XmlDocument lDoc = new XmlDocument();
            lDoc.Load(pStream);
            return FromXml(lDoc.DocumentElement, pSchema);
        }

        public static PPLElement Read(string pPath, PPLSchema pSchema)
        {
            using (FileStream lStream = File.OpenRead(pPath)) return Read(lStream, pSchema);
        }

        public static PPLElement FromXml(XmlElement pXml, PPLSchema pSchema)
        {
            PPLElement lElem = PPLElement.ClassFactory(XmlConvert.DecodeName(pXml.LocalName), pSchema);
            Restore(lElem, pXml, pSchema);
            return lElem;
        }

        /// <summary>Gives the element the Guid, values, working data and children the XML element holds.</summary>
        public static void Restore(PPLElement pElem, XmlElement pXml, PPLSchema pSchema)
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
                    pElem.AddChild(FromXml(lXml, pSchema));
            }
        }
    }
}
