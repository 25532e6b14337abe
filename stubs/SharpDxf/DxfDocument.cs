// Stand-in for SharpDxf's DxfDocument: loads an ASCII DXF file and keeps the LINE entities of its
// ENTITIES section. A DXF file is a list of pairs of lines, a group code and its value; each entity
// starts with code 0 and its name, and a LINE holds its start point in codes 10/20/30 and its end
// point in codes 11/21/31.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using SharpDxf.Entities;

namespace SharpDxf
{
    public class DxfDocument
    {
        private readonly List<Line> cLines = new List<Line>();

        public ReadOnlyCollection<Line> Lines
        {
            get { return cLines.AsReadOnly(); }
        }

        public void Load(string pFile)
        {
            List<KeyValuePair<int, string>> lPairs = ReadPairs(pFile);
            List<Line> lLines = new List<Line>();
            string lSection = null;
            for (int i = 0; i < lPairs.Count; i++)
            {
                if (lPairs[i].Key != 0) continue;
                string lName = lPairs[i].Value;
                if (lName == "SECTION" && i + 1 < lPairs.Count && lPairs[i + 1].Key == 2)
                    lSection = lPairs[i + 1].Value;
                else if (lName == "ENDSEC")
                    lSection = null;
                else if (lName == "LINE" && lSection == "ENTITIES")
                    lLines.Add(ReadLine(lPairs, i + 1));
            }
            cLines.Clear();
            cLines.AddRange(lLines);
        }

        private static List<KeyValuePair<int, string>> ReadPairs(string pFile)
        {
            string[] lText = File.ReadAllLines(pFile);
            if (lText.Length > 0 && lText[0].StartsWith("AutoCAD Binary DXF"))
                throw new FormatException("Binary DXF files are not supported.");
            if (lText.Length % 2 != 0 && lText[lText.Length - 1].Trim().Length > 0)
                throw new FormatException("The DXF file ends inside a group.");
            List<KeyValuePair<int, string>> lPairs = new List<KeyValuePair<int, string>>();
            for (int i = 0; i + 1 < lText.Length; i += 2)
            {
                int lCode;
                if (!int.TryParse(lText[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out lCode))
                    throw new FormatException("Invalid group code '" + lText[i].Trim() + "' at line " + (i + 1) + ".");
                lPairs.Add(new KeyValuePair<int, string>(lCode, lText[i + 1].Trim()));
            }
            return lPairs;
        }

        /// <summary>The LINE whose group codes start at pStart, up to the next entity.</summary>
        private static Line ReadLine(List<KeyValuePair<int, string>> pPairs, int pStart)
        {
            double[] lValues = new double[6];
            for (int i = pStart; i < pPairs.Count && pPairs[i].Key != 0; i++)
            {
                int lCode = pPairs[i].Key;
                int lIndex = lCode >= 10 && lCode <= 11 ? lCode - 10 : lCode >= 20 && lCode <= 21 ? 2 + lCode - 20 : lCode >= 30 && lCode <= 31 ? 4 + lCode - 30 : -1;
                if (lIndex < 0) continue;
                lValues[lIndex] = double.Parse(pPairs[i].Value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            return new Line(new Vector3(lValues[0], lValues[2], lValues[4]), new Vector3(lValues[1], lValues[3], lValues[5]));
        }
    }
}
