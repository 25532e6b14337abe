// Stand-in for the host library's table editor: DataPairSet, a table of (position in inches, value) pairs
// read from the host's token text "position,value;position,value;...", values between positions
// interpolated in a straight line, outside them the nearest end's value.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PPL_Lib
{
    public class TableDataPairEdit
    {
        public class DataPairSet
        {
            public SortedList<double, double> cPairs = new SortedList<double, double>();

            public void ParseTokens(string pTokens)
            {
                cPairs.Clear();
                foreach (string lPair in (pTokens ?? string.Empty).Split(new[] { ';', '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] lParts = lPair.Split(',');
                    if (lParts.Length < 2) continue;
                    cPairs[double.Parse(lParts[0], CultureInfo.InvariantCulture)] = double.Parse(lParts[1], CultureInfo.InvariantCulture);
                }
            }

            public double GetValueAtPositionInInches(double pPosition)
            {
                if (cPairs.Count == 0) return 0.0;
                IList<double> lKeys = cPairs.Keys;
                IList<double> lValues = cPairs.Values;
                if (pPosition <= lKeys[0]) return lValues[0];
                for (int i = 1; i < lKeys.Count; i++)
                {
                    if (pPosition <= lKeys[i])
                        return lValues[i - 1] + (pPosition - lKeys[i - 1]) / (lKeys[i] - lKeys[i - 1]) * (lValues[i] - lValues[i - 1]);
                }
                return lValues[lValues.Count - 1];
            }
        }
    }
}
