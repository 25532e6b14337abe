using System;
using System.Collections.Generic;
using System.Xml;

namespace LoadCalc
{
    /// <summary>
    /// Receives a tree of named blocks, each with string attributes written before its child
    /// blocks; subclasses decide where the tree goes (XML, a list of lines, a text report).
    /// </summary>
    public abstract class SerializationWriter
    {
        public abstract void StartBlock(string pKey);
        public abstract void SetAttr(string pAttrName, string pValue);
        public abstract void EndBlock();
    }

    /// <summary>
    /// One XML element per block and one XML attribute per attribute.
    /// </summary>
    public class SerializationWriterXml : SerializationWriter
    {
        XmlWriter cWriter;

        public SerializationWriterXml(XmlTextWriter pWriter)
        {
            cWriter = pWriter;
        }

        public override void StartBlock(string pKey)
        {
            cWriter.WriteStartElement(pKey);
        }

        public override void SetAttr(string pAttrName, string pValue)
        {
            // A null value is written as an empty attribute, so it restores as an empty string.
            cWriter.WriteAttributeString(pAttrName, pValue ?? string.Empty);
        }

        public override void EndBlock()
        {
            cWriter.WriteEndElement();
        }
    }

    /// <summary>
    /// Appends readable lines to a list: the block name, then "name :  value" per attribute,
    /// indented two spaces per nesting level.
    /// </summary>
    public class SerializationWriterStringList : SerializationWriter
    {
        List<string> cLines;
        int cIndent = 0;

        public SerializationWriterStringList(List<string> pLines)
        {
            cLines = pLines;
        }

        public override void StartBlock(string pKey)
        {
            cLines.Add(new string(' ', cIndent) + pKey);
            cIndent += 2;
        }

        public override void SetAttr(string pAttrName, string pValue)
        {
            cLines.Add(new string(' ', cIndent) + pAttrName + " :  " + pValue);
        }

        public override void EndBlock()
        {
            cIndent = Math.Max(0, cIndent - 2);
        }
    }
}
