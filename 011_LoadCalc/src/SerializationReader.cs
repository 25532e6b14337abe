using System;
using System.IO;
using System.Xml;

namespace LoadCalc
{
    /// <summary>
    /// Walks forward through the blocks a SerializationWriter wrote. The attributes read are those
    /// of the block the reader stands on; Read past the end of the data throws, which is what ends
    /// a search for a block that is not there.
    /// </summary>
    public abstract class SerializationReader
    {
        public enum ReaderState
        {
            BlockStart,
            BlockEnd,
            Other
        }

        public abstract ReaderState State { get; }
        public abstract string BlockName { get; }
        public abstract void Read();

        /// <summary>
        /// Null when the current block has no such attribute.
        /// </summary>
        public abstract string GetAttr(string pAttrName);

        public int GetAttrInt(string pAttrName)
        {
            return Convert.ToInt32(RequiredAttr(pAttrName));
        }

        public double GetAttrDouble(string pAttrName)
        {
            return Convert.ToDouble(RequiredAttr(pAttrName));
        }

        private string RequiredAttr(string pAttrName)
        {
            string lValue = GetAttr(pAttrName);
            if (lValue == null)
                throw new FormatException("Attribute " + pAttrName + " missing in block " + BlockName);
            return lValue;
        }
    }

    public class SerializationReaderXml : SerializationReader
    {
        XmlReader cReader;

        public SerializationReaderXml(XmlReader pReader)
        {
            cReader = pReader;
        }

        public override ReaderState State
        {
            get
            {
                switch (cReader.NodeType)
                {
                    case XmlNodeType.Element:
                        return ReaderState.BlockStart;
                    case XmlNodeType.EndElement:
                        return ReaderState.BlockEnd;
                    default:
                        return ReaderState.Other;
                }
            }
        }

        public override string BlockName
        {
            get
            {
                return cReader.LocalName;
            }
        }

        public override void Read()
        {
            if (!cReader.Read())
                throw new EndOfStreamException("Unexpected end of data while reading");
        }

        public override string GetAttr(string pAttrName)
        {
            if (cReader.NodeType != XmlNodeType.Element)
                return null;
            return cReader.GetAttribute(pAttrName);
        }
    }
}
