using System;
using System.Collections.Generic;

namespace LoadCalc
{
    /// <summary>
    /// A saved configuration: its load cases and the poles it defines, plus the catalog it was
    /// built from (cReferenceCatalog) so the configuration can be edited again.
    /// </summary>
    public class Schema : Serializer
    {
        public string Name { get; set; }
        public DateTime Date { get; set; }
        public Guid SchemaID { get; set; }

        public string cReferenceCatalog = string.Empty;

        public KeyedList<LoadCase> LoadCases = new KeyedList<LoadCase>("LoadCases", c => c.Name);
        public KeyedList<WoodPole> WoodPoles = new KeyedList<WoodPole>("WoodPoles", p => p.Name);
        public KeyedList<ManufacturedPole> ManufacturedPoles = new KeyedList<ManufacturedPole>("ManufacturedPoles", p => p.Name);

        public Schema()
        {
            Name = string.Empty;
            Date = new DateTime(0);
            SchemaID = Guid.Empty;
        }

        public override string ToString()
        {
            return Name;
        }

        public override void SaveChildren(SerializationWriter pWriter)
        {
            pWriter.StartBlock("ReferenceCatalog");
            pWriter.SetAttr("Value", cReferenceCatalog);
            pWriter.EndBlock();
            LoadCases.Save(pWriter);
            WoodPoles.Save(pWriter);
            ManufacturedPoles.Save(pWriter);
        }

        public override void RestoreChildren(SerializationReader pReader)
        {
            while (!(pReader.State == SerializationReader.ReaderState.BlockStart && pReader.BlockName == "ReferenceCatalog"))
                pReader.Read();
            cReferenceCatalog = pReader.GetAttr("Value");
            LoadCases.Restore(pReader);
            WoodPoles.Restore(pReader);
            ManufacturedPoles.Restore(pReader);
        }
    }

    /// <summary>
    /// A wood pole defined by the configuration: strength (MOR, psi), stiffness (MOE, psi), density
    /// (lb/ft³) and total length.
    /// </summary>
    public class WoodPole : Serializer
    {
        public string Aux { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public int MOR { get; set; }
        public int MOE { get; set; }
        public int Density { get; set; }
        public double FSR { get; set; }
        public double TotalLenFt { get; set; }

        public WoodPole()
        {
            Aux = string.Empty;
            Name = string.Empty;
            Path = string.Empty;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A steel or segmented pole defined by the configuration: its rated groundline moment
    /// capacity (ft-lb) and total length.
    /// </summary>
    public class ManufacturedPole : Serializer
    {
        public string Aux { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public double MomentCap { get; set; }
        public double TotalLenFt { get; set; }

        public ManufacturedPole()
        {
            Aux = string.Empty;
            Name = string.Empty;
            Path = string.Empty;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
