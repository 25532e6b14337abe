using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace PoleScreeningToolBase
{
    /// <summary>
    /// The spacings a framing gives the pole model: power and service spacing and comms spacing in inches,
    /// the height of the bottom comm attachment in feet.
    /// </summary>
    public class FramingMapping
    {
        public double cPowerSpacingIn;
        public double cServiceSpacingIn;
        public double cBottomCommHeightFt;
        public double cCommsSpacingIn;
    }

    /// <summary>
    /// A mapping configuration: each input key to the name of a catalog element, each framing key to its
    /// spacings. Its file is plain text: a [Framing] section of "key = power, service, bottom comm, comms"
    /// lines and an [Elements] section of "key = catalog element name" lines; '#' starts a comment.
    /// </summary>
    public class MappingSet
    {
        public Dictionary<string, string> cElementMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, FramingMapping> cFramingMap = new Dictionary<string, FramingMapping>(StringComparer.OrdinalIgnoreCase);
        public FramingMapping cCurrentFramingMapping;

        public static MappingSet Load(string pPath)
        {
            MappingSet lSet = new MappingSet();
            string lSection = string.Empty;
            int lLineNo = 0;
            foreach (string lRaw in File.ReadAllLines(pPath))
            {
                lLineNo++;
                string lLine = lRaw.Trim();
                if (lLine.Length == 0 || lLine.StartsWith("#")) continue;
                if (lLine.StartsWith("[") && lLine.EndsWith("]"))
                {
                    lSection = lLine.Substring(1, lLine.Length - 2).Trim().ToUpperInvariant();
                    continue;
                }
                int lEquals = lLine.IndexOf('=');
                if (lEquals <= 0) throw new FormatException(pPath + " line " + lLineNo + ": key = value expected");
                string lKey = lLine.Substring(0, lEquals).Trim();
                string lValue = lLine.Substring(lEquals + 1).Trim();
                if (lSection == "FRAMING")
                {
                    string[] lParts = lValue.Split(',');
                    if (lParts.Length != 4) throw new FormatException(pPath + " line " + lLineNo + ": four spacings expected");
                    FramingMapping lFraming = new FramingMapping();
                    lFraming.cPowerSpacingIn = double.Parse(lParts[0], CultureInfo.InvariantCulture);
                    lFraming.cServiceSpacingIn = double.Parse(lParts[1], CultureInfo.InvariantCulture);
                    lFraming.cBottomCommHeightFt = double.Parse(lParts[2], CultureInfo.InvariantCulture);
                    lFraming.cCommsSpacingIn = double.Parse(lParts[3], CultureInfo.InvariantCulture);
                    lSet.cFramingMap[lKey] = lFraming;
                }
                else if (lSection == "ELEMENTS")
                {
                    lSet.cElementMap[lKey] = lValue;
                }
                else
                {
                    throw new FormatException(pPath + " line " + lLineNo + ": outside [Framing] and [Elements]");
                }
            }
            return lSet;
        }

        /// <summary>Makes the framing of that key the current one; null when the key is not mapped.</summary>
        public void SetFraming(string pFramingKey)
        {
            FramingMapping lFraming;
            cCurrentFramingMapping = cFramingMap.TryGetValue((pFramingKey ?? string.Empty).Trim(), out lFraming) ? lFraming : null;
        }
    }
}
