namespace RenvoNia
{
    public class PPLConcretePoleHelper
    {
        private PPL_Lib.PPLConcretePole cElement;
        public PPLConcretePoleHelper( PPL_Lib.PPLConcretePole pElement )
        {
            cElement = pElement;
        }
        
        public PPL_Lib.PPLConcretePole Element
        {
            get{ return cElement; }
        }
        
        //!-- Codegen_Begin ConcretePole --! DO NOT EDIT UNCLESS YOU ARE
        [System.ComponentModel.Description("Pole Number"), System.ComponentModel.Category("Standard")]
        public string Pole_Number
        {
            get { return cElement.GetValueString("Pole Number");}
            set { cElement.SetValue("Pole Number", value);}
        }

        [System.ComponentModel.Description("Owner"), System.ComponentModel.Category("Standard")]
        public string Owner
        {
            get { return cElement.GetValueString("Owner");}
            set { cElement.SetValue("Owner", value);}
        }

        public enum Structure_Type_val { [System.ComponentModel.Description("Auto")]  Auto, [System.ComponentModel.Description("Tangent")]  Tangent, [System.ComponentModel.Description("Angle")]  Angle, [System.ComponentModel.Description("Deadend")]  Deadend, [System.ComponentModel.Description("Junction")]  Junction }
        [System.ComponentModel.Description("Structure Type"), System.ComponentModel.Category("Standard")]
        public Structure_Type_val Structure_Type
        {
            get { return String_to_Structure_Type_val(cElement.GetValueString("Structure Type"));}
            set { cElement.SetValue("Structure Type", Structure_Type_val_to_String(value));}
        }
        private Structure_Type_val String_to_Structure_Type_val(string pKey)
        {
            switch (pKey)
            {
            case "Auto": return Structure_Type_val.Auto;
            case "Tangent": return Structure_Type_val.Tangent;
            case "Angle": return Structure_Type_val.Angle;
            case "Deadend": return Structure_Type_val.Deadend;
            case "Junction": return Structure_Type_val.Junction;
            default: throw new System.Exception("string does not match enum value");
            }
        }
        private string Structure_Type_val_to_String(Structure_Type_val pKey)
        {
            switch (pKey)
            {
            case Structure_Type_val.Auto: return "Auto";
            case Structure_Type_val.Tangent: return "Tangent";
            case Structure_Type_val.Angle: return "Angle";
            case Structure_Type_val.Deadend: return "Deadend";
            case Structure_Type_val.Junction: return "Junction";
            default: throw new System.Exception("enum value unexpected");
            }
        }
        
        [System.ComponentModel.Description("Class"), System.ComponentModel.Category("Standard")]
        public string Class
        {
            get { return cElement.GetValueString("Class");}
            set { cElement.SetValue("Class", value);}
        }

        [System.ComponentModel.Description("LengthInInches"), System.ComponentModel.Category("Standard")]
        public double LengthInInches
        {
            get { return cElement.GetValueDouble("LengthInInches");}
            set { cElement.SetValue("LengthInInches", value);}
        }

        [System.ComponentModel.Description("CatalogName"), System.ComponentModel.Category("Standard")]
        public string CatalogName
        {
            get { return cElement.GetValueString("CatalogName");}
            set { cElement.SetValue("CatalogName", value);}
        }

        public enum Pole_Code_val { [System.ComponentModel.Description("NESC")]  NESC, [System.ComponentModel.Description("GO 95")]  GO_95 }
        [System.ComponentModel.Description("Pole Code"), System.ComponentModel.Category("Standard")]
        public Pole_Code_val Pole_Code
        {
            get { return String_to_Pole_Code_val(cElement.GetValueString("Pole Code"));}
            set { cElement.SetValue("Pole Code", Pole_Code_val_to_String(value));}
        }
        private Pole_Code_val String_to_Pole_Code_val(string pKey)
        {
            switch (pKey)
            {
            case "NESC": return Pole_Code_val.NESC;
            case "GO 95": return Pole_Code_val.GO_95;
            default: throw new System.Exception("string does not match enum value");
            }
        }
        private string Pole_Code_val_to_String(Pole_Code_val pKey)
        {
            switch (pKey)
            {
            case Pole_Code_val.NESC: return "NESC";
            case Pole_Code_val.GO_95: return "GO 95";
            default: throw new System.Exception("enum value unexpected");
            }
        }
        
        public enum Shape_val { [System.ComponentModel.Description("Round")]  Round, [System.ComponentModel.Description("Polygonal")]  Polygonal }
        [System.ComponentModel.Description("Shape"), System.ComponentModel.Category("Standard")]
        public Shape_val Shape
        {
            get { return String_to_Shape_val(cElement.GetValueString("Shape"));}
            set { cElement.SetValue("Shape", Shape_val_to_String(value));}
        }
        private Shape_val String_to_Shape_val(string pKey)
        {
            switch (pKey)
            {
            case "Round": return Shape_val.Round;
            case "Polygonal": return Shape_val.Polygonal;
            default: throw new System.Exception("string does not match enum value");
            }
        }
        private string Shape_val_to_String(Shape_val pKey)
        {
            switch (pKey)
            {
            case Shape_val.Round: return "Round";
            case Shape_val.Polygonal: return "Polygonal";
            default: throw new System.Exception("enum value unexpected");
            }
        }
        
        [System.ComponentModel.Description("Faces"), System.ComponentModel.Category("Standard")]
        public int Faces
        {
            get { return cElement.GetValueInt("Faces");}
            set { cElement.SetValue("Faces", value);}
        }

        public enum Mount_val { [System.ComponentModel.Description("Embedded")]  Embedded, [System.ComponentModel.Description("Pedestal")]  Pedestal }
        [System.ComponentModel.Description("Mount"), System.ComponentModel.Category("Installation")]
        public Mount_val Mount
        {
            get { return String_to_Mount_val(cElement.GetValueString("Mount"));}
            set { cElement.SetValue("Mount", Mount_val_to_String(value));}
        }
        private Mount_val String_to_Mount_val(string pKey)
        {
            switch (pKey)
            {
            case "Embedded": return Mount_val.Embedded;
            case "Pedestal": return Mount_val.Pedestal;
            default: throw new System.Exception("string does not match enum value");
            }
        }
        private string Mount_val_to_String(Mount_val pKey)
        {
            switch (pKey)
            {
            case Mount_val.Embedded: return "Embedded";
            case Mount_val.Pedestal: return "Pedestal";
            default: throw new System.Exception("enum value unexpected");
            }
        }
        
        [System.ComponentModel.Description("PedestalRadius"), System.ComponentModel.Category("Installation")]
        public double PedestalRadius
        {
            get { return cElement.GetValueDouble("PedestalRadius");}
            set { cElement.SetValue("PedestalRadius", value);}
        }

        [System.ComponentModel.Description("BuryDepthInInches"), System.ComponentModel.Category("Standard")]
        public double BuryDepthInInches
        {
            get { return cElement.GetValueDouble("BuryDepthInInches");}
            set { cElement.SetValue("BuryDepthInInches", value);}
        }

        [System.ComponentModel.Description("LineOfLead"), System.ComponentModel.Category("Standard")]
        public double LineOfLead
        {
            get { return cElement.GetValueDouble("LineOfLead");}
            set { cElement.SetValue("LineOfLead", value);}
        }

        [System.ComponentModel.Description("LeanDirection"), System.ComponentModel.Category("Standard")]
        public double LeanDirection
        {
            get { return cElement.GetValueDouble("LeanDirection");}
            set { cElement.SetValue("LeanDirection", value);}
        }

        [System.ComponentModel.Description("LeanAmount"), System.ComponentModel.Category("Standard")]
        public double LeanAmount
        {
            get { return cElement.GetValueDouble("LeanAmount");}
            set { cElement.SetValue("LeanAmount", value);}
        }

        [System.ComponentModel.Description("RadiusAtTipInInches"), System.ComponentModel.Category("Circumference")]
        public double RadiusAtTipInInches
        {
            get { return cElement.GetValueDouble("RadiusAtTipInInches");}
            set { cElement.SetValue("RadiusAtTipInInches", value);}
        }

        [System.ComponentModel.Description("RadiusAtBaseInInches"), System.ComponentModel.Category("Circumference")]
        public double RadiusAtBaseInInches
        {
            get { return cElement.GetValueDouble("RadiusAtBaseInInches");}
            set { cElement.SetValue("RadiusAtBaseInInches", value);}
        }

        public enum SoilClass_val { [System.ComponentModel.Description("Class 0")]  Class_0, [System.ComponentModel.Description("Class 1")]  Class_1, [System.ComponentModel.Description("Class 2")]  Class_2, [System.ComponentModel.Description("Class 3")]  Class_3, [System.ComponentModel.Description("Class 4")]  Class_4, [System.ComponentModel.Description("Class 5")]  Class_5, [System.ComponentModel.Description("Class 6")]  Class_6, [System.ComponentModel.Description("Class 7")]  Class_7, [System.ComponentModel.Description("Class 8")]  Class_8, [System.ComponentModel.Description("Unsset")]  Unsset }
        [System.ComponentModel.Description("SoilClass"), System.ComponentModel.Category("Overturn")]
        public SoilClass_val SoilClass
        {
            get { return String_to_SoilClass_val(cElement.GetValueString("SoilClass"));}
            set { cElement.SetValue("SoilClass", SoilClass_val_to_String(value));}
        }
        private SoilClass_val String_to_SoilClass_val(string pKey)
        {
            switch (pKey)
            {
            case "Class 0": return SoilClass_val.Class_0;
            case "Class 1": return SoilClass_val.Class_1;
            case "Class 2": return SoilClass_val.Class_2;
            case "Class 3": return SoilClass_val.Class_3;
            case "Class 4": return SoilClass_val.Class_4;
            case "Class 5": return SoilClass_val.Class_5;
            case "Class 6": return SoilClass_val.Class_6;
            case "Class 7": return SoilClass_val.Class_7;
            case "Class 8": return SoilClass_val.Class_8;
            case "Unsset": return SoilClass_val.Unsset;
            default: throw new System.Exception("string does not match enum value");
            }
        }
        private string SoilClass_val_to_String(SoilClass_val pKey)
        {
            switch (pKey)
            {
            case SoilClass_val.Class_0: return "Class 0";
            case SoilClass_val.Class_1: return "Class 1";
            case SoilClass_val.Class_2: return "Class 2";
            case SoilClass_val.Class_3: return "Class 3";
            case SoilClass_val.Class_4: return "Class 4";
            case SoilClass_val.Class_5: return "Class 5";
            case SoilClass_val.Class_6: return "Class 6";
            case SoilClass_val.Class_7: return "Class 7";
            case SoilClass_val.Class_8: return "Class 8";
            case SoilClass_val.Unsset: return "Unsset";
            default: throw new System.Exception("enum value unexpected");
            }
        }
        
        [System.ComponentModel.Description("OverturnMoment"), System.ComponentModel.Category("Overturn")]
        public double OverturnMoment
        {
            get { return cElement.GetValueDouble("OverturnMoment");}
            set { cElement.SetValue("OverturnMoment", value);}
        }

        [System.ComponentModel.Description("Modulus of Elasticity"), System.ComponentModel.Category("Phys. Consts")]
        public double Modulus_of_Elasticity
        {
            get { return cElement.GetValueDouble("Modulus of Elasticity");}
            set { cElement.SetValue("Modulus of Elasticity", value);}
        }

        [System.ComponentModel.Description("PoissonsRatio"), System.ComponentModel.Category("Phys. Consts")]
        public double PoissonsRatio
        {
            get { return cElement.GetValueDouble("PoissonsRatio");}
            set { cElement.SetValue("PoissonsRatio", value);}
        }

        [System.ComponentModel.Description("WindDragCoef"), System.ComponentModel.Category("Phys. Consts")]
        public double WindDragCoef
        {
            get { return cElement.GetValueDouble("WindDragCoef");}
            set { cElement.SetValue("WindDragCoef", value);}
        }

        [System.ComponentModel.Description("ThermalCoefficient"), System.ComponentModel.Category("Phys. Consts")]
        public double ThermalCoefficient
        {
            get { return cElement.GetValueDouble("ThermalCoefficient");}
            set { cElement.SetValue("ThermalCoefficient", value);}
        }

        [System.ComponentModel.Description("Density"), System.ComponentModel.Category("Phys. Consts")]
        public double Density
        {
            get { return cElement.GetValueDouble("Density");}
            set { cElement.SetValue("Density", value);}
        }

        [System.ComponentModel.Description("Characteristic Shear Strength"), System.ComponentModel.Category("AS/NZS 7000")]
        public double Characteristic_Shear_Strength
        {
            get { return cElement.GetValueDouble("Characteristic Shear Strength");}
            set { cElement.SetValue("Characteristic Shear Strength", value);}
        }

        [System.ComponentModel.Description("Characteristic Compression Strength"), System.ComponentModel.Category("AS/NZS 7000")]
        public double Characteristic_Compression_Strength
        {
            get { return cElement.GetValueDouble("Characteristic Compression Strength");}
            set { cElement.SetValue("Characteristic Compression Strength", value);}
        }

        [System.ComponentModel.Description("Effective Length"), System.ComponentModel.Category("AS/NZS 7000")]
        public double Effective_Length
        {
            get { return cElement.GetValueDouble("Effective Length");}
            set { cElement.SetValue("Effective Length", value);}
        }

        [System.ComponentModel.Description("Material Constant"), System.ComponentModel.Category("AS/NZS 7000")]
        public double Material_Constant
        {
            get { return cElement.GetValueDouble("Material Constant");}
            set { cElement.SetValue("Material Constant", value);}
        }

        [System.ComponentModel.Description("Offset"), System.ComponentModel.Category("Multi Pole")]
        public double Offset
        {
            get { return cElement.GetValueDouble("Offset");}
            set { cElement.SetValue("Offset", value);}
        }

        [System.ComponentModel.Description("Aux Data 1"), System.ComponentModel.Category("User Data")]
        public string Aux_Data_1
        {
            get { return cElement.GetValueString("Aux Data 1");}
            set { cElement.SetValue("Aux Data 1", value);}
        }

        [System.ComponentModel.Description("Aux Data 2"), System.ComponentModel.Category("User Data")]
        public string Aux_Data_2
        {
            get { return cElement.GetValueString("Aux Data 2");}
            set { cElement.SetValue("Aux Data 2", value);}
        }

        [System.ComponentModel.Description("Aux Data 3"), System.ComponentModel.Category("User Data")]
        public string Aux_Data_3
        {
            get { return cElement.GetValueString("Aux Data 3");}
            set { cElement.SetValue("Aux Data 3", value);}
        }

        [System.ComponentModel.Description("Aux Data 4"), System.ComponentModel.Category("User Data")]
        public string Aux_Data_4
        {
            get { return cElement.GetValueString("Aux Data 4");}
            set { cElement.SetValue("Aux Data 4", value);}
        }

        [System.ComponentModel.Description("Aux Data 5"), System.ComponentModel.Category("User Data")]
        public string Aux_Data_5
        {
            get { return cElement.GetValueString("Aux Data 5");}
            set { cElement.SetValue("Aux Data 5", value);}
        }

        [System.ComponentModel.Description("Aux Data 6"), System.ComponentModel.Category("User Data")]
        public string Aux_Data_6
        {
            get { return cElement.GetValueString("Aux Data 6");}
            set { cElement.SetValue("Aux Data 6", value);}
        }

        [System.ComponentModel.Description("Aux Data 7"), System.ComponentModel.Category("User Data")]
        public string Aux_Data_7
        {
            get { return cElement.GetValueString("Aux Data 7");}
            set { cElement.SetValue("Aux Data 7", value);}
        }

        [System.ComponentModel.Description("Aux Data 8"), System.ComponentModel.Category("User Data")]
        public string Aux_Data_8
        {
            get { return cElement.GetValueString("Aux Data 8");}
            set { cElement.SetValue("Aux Data 8", value);}
        }

        [System.ComponentModel.Description("ThicknessTable"), System.ComponentModel.Category("Standard")]
        public string ThicknessTable
        {
            get { return cElement.GetValueString("ThicknessTable");}
            set { cElement.SetValue("ThicknessTable", value);}
        }

        [System.ComponentModel.Description("PedestalMomentCapacity"), System.ComponentModel.Category("Installation")]
        public double PedestalMomentCapacity
        {
            get { return cElement.GetValueDouble("PedestalMomentCapacity");}
            set { cElement.SetValue("PedestalMomentCapacity", value);}
        }

        [System.ComponentModel.Description("PedestalBucklingCapacity"), System.ComponentModel.Category("Installation")]
        public double PedestalBucklingCapacity
        {
            get { return cElement.GetValueDouble("PedestalBucklingCapacity");}
            set { cElement.SetValue("PedestalBucklingCapacity", value);}
        }

        [System.ComponentModel.Description("DistToGrade"), System.ComponentModel.Category("Installation")]
        public double DistToGrade
        {
            get { return cElement.GetValueDouble("DistToGrade");}
            set { cElement.SetValue("DistToGrade", value);}
        }

        [System.ComponentModel.Description("MomentCapacityTable"), System.ComponentModel.Category("Capacity")]
        public string MomentCapacityTable
        {
            get { return cElement.GetValueString("MomentCapacityTable");}
            set { cElement.SetValue("MomentCapacityTable", value);}
        }

        [System.ComponentModel.Description("BucklingCapacityTable"), System.ComponentModel.Category("Capacity")]
        public string BucklingCapacityTable
        {
            get { return cElement.GetValueString("BucklingCapacityTable");}
            set { cElement.SetValue("BucklingCapacityTable", value);}
        }

        [System.ComponentModel.Description("Torque"), System.ComponentModel.Category("Standard")]
        public double Torque
        {
            get { return cElement.GetValueDouble("Torque");}
            set { cElement.SetValue("Torque", value);}
        }

        //!-- Codegen_End --! 
    }
}
