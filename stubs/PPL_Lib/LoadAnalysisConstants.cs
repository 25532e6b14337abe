// Stand-in for the host library's load analysis constants: the wind, ice and load factors of an
// environment, read from its values (wind and ice filled by PPLMain.PopulateWindIce).
namespace PPL_Lib
{
    public class LoadAnalysisConstants
    {
        public double cWindPressure;
        public double cIceThickness;
        public double cIceDensity;
        public double StructureSF;
        public double cTransverseWindOLF;
        public double cVerticalOLF;
        public double cWireTensionGeneralOLF;
        public double cWireTensionTransverseOLF;
        public double cWireTensionDeadendOLF;
        public double PDeltaCycles;

        public LoadAnalysisConstants(PPLEnvironment pEnvironment)
        {
            cWindPressure = pEnvironment.GetValueDouble("Wind Pressure");
            cIceThickness = pEnvironment.GetValueDouble("Ice Thickness");
            cIceDensity = pEnvironment.GetValueDouble("Ice Density");
            StructureSF = pEnvironment.GetValueDouble("Strength Factor");
            cTransverseWindOLF = pEnvironment.GetValueDouble("Transverse Wind OLF");
            cVerticalOLF = pEnvironment.GetValueDouble("Vertical OLF");
            cWireTensionGeneralOLF = pEnvironment.GetValueDouble("Wire Tension OLF");
            cWireTensionTransverseOLF = pEnvironment.GetValueDouble("Wire Tension Transverse OLF");
            cWireTensionDeadendOLF = pEnvironment.GetValueDouble("Wire Tension Deadend OLF");
            PDeltaCycles = pEnvironment.GetValueDouble("PDelta Cycles");
        }
    }
}
