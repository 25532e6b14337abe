using System;
using System.Collections.Generic;

namespace LoadCalc
{
    /// <summary>
    /// Wood-pole dimension tables, one per fibre stress, each a list of length/class entries with
    /// the minimum circumference at the tip and at 6 ft from the butt. The tables follow the way
    /// the standards define a class: the pole, set 10% of its length plus 2 ft deep, carries the
    /// class load 2 ft below its tip at the table's fibre stress; the tip circumference is the
    /// class minimum; the 6 ft mark lies on the straight taper through the required groundline
    /// circumference, rounded up to the half inch.
    /// </summary>
    public static class LengthClass
    {
        public class PoleDef
        {
            public int cLengthFt;
            public string cClass;
            public double cCircumAtTipIn;
            public double cCircumAt6FtMarkIn;

            public PoleDef(int pLengthFt, string pClass, double pCircumAtTipIn, double pCircumAt6FtMarkIn)
            {
                cLengthFt = pLengthFt;
                cClass = pClass;
                cCircumAtTipIn = pCircumAtTipIn;
                cCircumAt6FtMarkIn = pCircumAt6FtMarkIn;
            }

            public override string ToString()
            {
                return cLengthFt + "-" + cClass;
            }
        }

        // Class, horizontal class load in lb applied 2 ft below the tip, minimum tip circumference in inches.
        private static readonly object[,] cClasses =
        {
            { "H6", 11400.0, 39.0 }, { "H5", 10000.0, 37.0 }, { "H4", 8700.0, 35.0 },
            { "H3", 7500.0, 33.0 }, { "H2", 6400.0, 31.0 }, { "H1", 5400.0, 29.0 },
            { "1", 4500.0, 27.0 }, { "2", 3700.0, 25.0 }, { "3", 3000.0, 23.0 }, { "4", 2400.0, 21.0 },
            { "5", 1900.0, 19.0 }, { "6", 1500.0, 17.0 }, { "7", 1200.0, 15.0 },
        };

        // Table name and its fibre stress in psi.
        private static readonly object[,] cTables =
        {
            { "ANSI_8400", 8400.0 }, { "ANSI_8000", 8000.0 }, { "ANSI_7400", 7400.0 }, { "ANSI_6600", 6600.0 },
            { "ANSI_6000", 6000.0 }, { "ANSI_4000", 4000.0 },
            { "CSA_8400", 8400.0 }, { "CSA_8000", 8000.0 }, { "CSA_7400", 7400.0 }, { "CSA_6600", 6600.0 },
            { "CSA_6400", 6400.0 }, { "CSA_5800", 5800.0 }, { "CSA_5600", 5600.0 },
        };

        public static Dictionary<string, List<PoleDef>> cPoleLengthClass = BuildTables();

        private static Dictionary<string, List<PoleDef>> BuildTables()
        {
            Dictionary<string, List<PoleDef>> rTables = new Dictionary<string, List<PoleDef>>();
            for (int t = 0; t < cTables.GetLength(0); t++)
            {
                double lFibreStressPsi = (double)cTables[t, 1];
                List<PoleDef> lDefs = new List<PoleDef>();
                for (int lLengthFt = 20; lLengthFt <= 125; lLengthFt += 5)
                {
                    for (int c = 0; c < cClasses.GetLength(0); c++)
                    {
                        double lLoadLbs = (double)cClasses[c, 1];
                        double lTipIn = (double)cClasses[c, 2];
                        double lDepthFt = 0.1 * lLengthFt + 2.0;
                        // Groundline moment in lb-in; a solid round section of circumference C has
                        // section modulus C³ / (32 π²).
                        double lMomentLbIn = lLoadLbs * (lLengthFt - lDepthFt - 2.0) * 12.0;
                        double lGroundlineIn = Math.Pow(32.0 * Math.PI * Math.PI * lMomentLbIn / lFibreStressPsi, 1.0 / 3.0);
                        double l6FtIn = (lGroundlineIn * (lLengthFt - 6.0) - lTipIn * (lDepthFt - 6.0)) / (lLengthFt - lDepthFt);
                        l6FtIn = Math.Ceiling(l6FtIn * 2.0) / 2.0;
                        lDefs.Add(new PoleDef(lLengthFt, (string)cClasses[c, 0], lTipIn, Math.Max(l6FtIn, lTipIn)));
                    }
                }
                rTables.Add((string)cTables[t, 0], lDefs);
            }
            return rTables;
        }
    }
}
