/*
 * Lists the standard wood-pole species of each standards body as fixed data. Each entry carries a
 * table key into LengthClass.cPoleLengthClass, and in every entry that table's fibre stress equals
 * the entry's MOR. ModelGenerator picks the ANSI or CSA list by the standards body named in a pole
 * key. It then matches the species by Name and copies the code, MOR, MOE and table dimensions into
 * the host pole.
 */
using System;
using System.Collections.Generic;

namespace LoadCalc
{
    /// <summary>
    /// The standard wood-pole species of the ANSI O5.1 and CSA O15 standards: designated fibre
    /// stress (MOR, psi), modulus of elasticity (MOE, psi), and the length/class table (see
    /// LengthClass) that the species' fibre stress selects.
    /// </summary>
    public static class PredefinedWoodPoles
    {
        public class WoodPole
        {
            public string Name;
            public string Code;
            /// <summary>
            /// Indexes LengthClass.cPoleLengthClass directly, so a name with no built table throws
            /// KeyNotFoundException when the pole is built.
            /// </summary>
            public string Table;
            public int MOR;
            public int MOE;
            public double FSR;

            public WoodPole(string pName, string pCode, string pTable, int pMOR, int pMOE, double pFSR)
            {
                Name = pName;
                Code = pCode;
                Table = pTable;
                MOR = pMOR;
                MOE = pMOE;
                FSR = pFSR;
            }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Names must equal the species text of a pole key exactly, upper case included, or no
        /// strength or dimensions are set.
        /// </summary>
        public static List<WoodPole> ANSI = new List<WoodPole>
        {
            new WoodPole("SOUTHERN PINE", "SP", "ANSI_8000", 8000, 1800000, 0.5),
            new WoodPole("DOUGLAS FIR", "DF", "ANSI_8000", 8000, 1920000, 0.5),
            new WoodPole("WESTERN LARCH", "WL", "ANSI_8400", 8400, 1900000, 0.5),
            new WoodPole("WESTERN HEMLOCK", "WH", "ANSI_7400", 7400, 1600000, 0.5),
            new WoodPole("JACK PINE", "JP", "ANSI_6600", 6600, 1500000, 0.5),
            new WoodPole("LODGEPOLE PINE", "LP", "ANSI_6600", 6600, 1500000, 0.5),
            new WoodPole("RED PINE", "RP", "ANSI_6600", 6600, 1400000, 0.5),
            new WoodPole("PONDEROSA PINE", "PP", "ANSI_6000", 6000, 1000000, 0.5),
            new WoodPole("WESTERN RED CEDAR", "WRC", "ANSI_6000", 6000, 1100000, 0.5),
            new WoodPole("NORTHERN WHITE CEDAR", "NWC", "ANSI_4000", 4000, 800000, 0.5),
        };

        /// <summary>
        /// A species can differ between bodies: jack pine is 6400 psi here against 6600 under ANSI,
        /// so picking the wrong list changes the table.
        /// </summary>
        public static List<WoodPole> CSA = new List<WoodPole>
        {
            new WoodPole("DOUGLAS FIR", "DF", "CSA_8000", 8000, 1920000, 0.5),
            new WoodPole("WESTERN LARCH", "WL", "CSA_8400", 8400, 1900000, 0.5),
            new WoodPole("WESTERN HEMLOCK", "WH", "CSA_7400", 7400, 1600000, 0.5),
            new WoodPole("LODGEPOLE PINE", "LP", "CSA_6600", 6600, 1500000, 0.5),
            new WoodPole("JACK PINE", "JP", "CSA_6400", 6400, 1500000, 0.5),
            new WoodPole("RED PINE", "RP", "CSA_5800", 5800, 1400000, 0.5),
            new WoodPole("WESTERN RED CEDAR", "WRC", "CSA_5600", 5600, 1100000, 0.5),
        };
    }
}
