/*
 * Hosts one editor control filling the window, seeds it in the Load handler from either in-memory
 * schema and analysis objects or file paths, and shows the control's schema path in the title bar.
 * Callers set the public Initial fields after construction and before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using OCalcLE_Engine;
using LoadCalc;

namespace OCalcLE_Test
{    
    public partial class OCalcLE_Form : Form
    {
        public Schema InitialSchema;
        public LoadCalc.Analysis InitialAnalysis;

        public string InitialSchemaPath = string.Empty;
        public string InitialAnalysisPath = string.Empty;

        public OCalcLE_Form(bool pLoadDefault=false)
        {
            InitializeComponent();
            oCalcLE_Control1.cLoadDefault = pLoadDefault;

            this.oCalcLE_Control1.SchamaPathChanged += new OCalcLE_Control.SchamaPathChangedEventHandler(oCalcLE_Control1_SchamaPathChanged);
        }

        /// <summary>
        /// The title is reset to the base text first, so repeated path changes don't stack up; an
        /// empty path leaves only the base title.
        /// </summary>
        void oCalcLE_Control1_SchamaPathChanged(string pPath)
        {
            this.Text = "OCalcLE Analysis Editor";
            if (pPath != string.Empty)
                this.Text = this.Text + "  ( " + pPath + " )";
        }

        private void OCalcLE_Form_Load(object sender, EventArgs e)
        {
            if (this.InitialAnalysis != null && this.InitialSchema != null)
            {
                this.oCalcLE_Control1.LoadDirect(InitialSchema, InitialAnalysis);
            }
            else
            {
                if (InitialSchemaPath != string.Empty)
                {
                    if (System.IO.File.Exists(InitialSchemaPath))
                    {
                        this.oCalcLE_Control1.LoadSchema(InitialSchemaPath);
                    }
                    // This is reached only when a schema path was given, and the analysis still
                    // loads even if the schema file was not found.
                    if (InitialAnalysisPath != string.Empty && System.IO.File.Exists(InitialAnalysisPath))
                    {
                        this.oCalcLE_Control1.LoadAnalysis(this.InitialAnalysisPath);
                    }
                }
            }
        }
    }
}
