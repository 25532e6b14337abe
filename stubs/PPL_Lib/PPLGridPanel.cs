// Stand-in for the host library's attribute grid panel: one grid per element added, a row per attribute
// of the element's schema kind (name, value); an edited value is stored on the element and EditCompleted
// is raised with it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PPL_Lib
{
    public class PPLGridPanel : Panel
    {
        public class EditCompleteData
        {
            public List<PPLElement> cElementsEdited = new List<PPLElement>();
            public PPLGridModel.Attribute cAttributeEdited;
        }

        public delegate void EditCompleteEventHandler(object sender, EditCompleteData pECD);
        public event EditCompleteEventHandler EditCompleted;

        /// <summary>The user's level: 100 and more reach the master catalog, 10 or less can't drag.</summary>
        public static int cUserLevelCurrent = 100;

        public PPLMain cPPLMain;
        public PPLGridModel.Model cModel;
        public bool cSignalPPLMainWhenEditCompleted = true;

        private readonly List<DataGridView> cGrids = new List<DataGridView>();

        public void Clear()
        {
            foreach (DataGridView lGrid in cGrids) lGrid.Dispose();
            cGrids.Clear();
            Controls.Clear();
        }

        public IList<DataGridView> Grids
        {
            get { return cGrids.AsReadOnly(); }
        }

        public void AddElement(PPLElement pElem, bool pReadOnly)
        {
            PPLGridModel.Object lObject = pElem.Object;
            DataGridView lGrid = new DataGridView();
            lGrid.Tag = pElem;
            lGrid.AllowUserToAddRows = false;
            lGrid.AllowUserToDeleteRows = false;
            lGrid.RowHeadersVisible = false;
            lGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            lGrid.Columns.Add("Attribute", pElem.DisplayedName());
            lGrid.Columns.Add("Value", "");
            lGrid.Columns[0].ReadOnly = true;
            lGrid.Columns[1].ReadOnly = pReadOnly;
            if (lObject != null)
            {
                foreach (PPLGridModel.Attribute lAttr in lObject.cAttributes)
                {
                    int lRow = lGrid.Rows.Add(lAttr.DisplayedName ?? lAttr.cAttrName, Convert.ToString(pElem.GetValue(lAttr.cAttrName), CultureInfo.InvariantCulture));
                    lGrid.Rows[lRow].Tag = lAttr;
                    if (lAttr.ReadOnly) lGrid.Rows[lRow].Cells[1].ReadOnly = true;
                }
            }
            lGrid.Height = lGrid.ColumnHeadersHeight + lGrid.Rows.Count * lGrid.RowTemplate.Height + 4;
            lGrid.CellValueChanged += Grid_CellValueChanged;
            cGrids.Add(lGrid);
        }

        public void LayoutGrids()
        {
            int lTop = 0;
            foreach (DataGridView lGrid in cGrids)
            {
                if (!Controls.Contains(lGrid)) Controls.Add(lGrid);
                lGrid.SetBounds(0, lTop, Math.Max(100, ClientSize.Width), lGrid.Height);
                lGrid.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                lTop += lGrid.Height + 4;
            }
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1) return;
            DataGridView lGrid = (DataGridView)sender;
            PPLElement lElem = (PPLElement)lGrid.Tag;
            PPLGridModel.Attribute lAttr = (PPLGridModel.Attribute)lGrid.Rows[e.RowIndex].Tag;
            object lValue = lGrid.Rows[e.RowIndex].Cells[1].Value;
            string lText = Convert.ToString(lValue, CultureInfo.InvariantCulture);
            if (lAttr.cType == PPLGridModel.Attribute.ATTR_TYPE.DOUBLE)
                lElem.SetValue(lAttr.cAttrName, double.Parse(lText, CultureInfo.InvariantCulture));
            else if (lAttr.cType == PPLGridModel.Attribute.ATTR_TYPE.INTEGER)
                lElem.SetValue(lAttr.cAttrName, int.Parse(lText, CultureInfo.InvariantCulture));
            else
                lElem.SetValue(lAttr.cAttrName, lText);
            EditCompleteData lECD = new EditCompleteData();
            lECD.cElementsEdited.Add(lElem);
            lECD.cAttributeEdited = lAttr;
            if (EditCompleted != null) EditCompleted(this, lECD);
            if (cSignalPPLMainWhenEditCompleted && cPPLMain != null) cPPLMain.EditAttribute(lElem, lAttr.cAttrName, lText);
        }
    }
}
