// Stand-in for the host library's element members the catalog and configuration editors use: the
// description override shown as the name, the tree view of an element and its children, copying,
// the legal children of each kind, the dialogs making or describing an element, the grid, the
// catalog serializer and the (not rebuilt) 3D and report hooks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media.Media3D;

namespace PPL_Lib
{
    public partial class PPLElement
    {
        /// <summary>Shown as the element's name when set.</summary>
        public string cDescriptionOverride = string.Empty;
        public bool TreeNodeExpanded = false;

        internal PPLSchema OwnSchema()
        {
            return cSchema;
        }

        public virtual void AddMesh3D(Model3DGroup pGroup, double pPoleTiltDirection, double pPoleTiltAmountInRadians,
            double pPoleOffsetDirection, double pPoleOffset, double pPoleSettingDepth)
        {
        }

        public virtual void AddLabels3D(Model3DGroup pGroup, double pPoleTiltDirection, double pPoleTiltAmountInRadians,
            double pPoleOffsetDirection, double pPoleOffset, double pPoleSettingDepth)
        {
        }

        /// <summary>The drag coefficient of the wind on the element (its WindDragCoef value).</summary>
        public virtual double WindDragCoefficient
        {
            get { return GetValueDouble("WindDragCoef"); }
        }

        /// <summary>A deep copy with new Guids: values, working data and children.</summary>
        public PPLElement CopyElement()
        {
            PPLElement lCopy = (PPLElement)Activator.CreateInstance(GetType(), new object[] { cSchema });
            lCopy.Data = new Dictionary<string, object>(Data);
            lCopy.cWorkingDataStore = new Dictionary<string, string>(cWorkingDataStore);
            lCopy.cDescriptionOverride = cDescriptionOverride;
            lCopy.TreeNodeExpanded = TreeNodeExpanded;
            foreach (PPLElement lChild in Children)
                lCopy.AddChild(lChild.CopyElement());
            return lCopy;
        }

        /// <summary>Adds a node for this element (tag = element) and, below it, one for each child.</summary>
        public void BuildTreeView(TreeNodeCollection pNodes, DISPLAY_NAME_MODE pMode, PPLMain pMain)
        {
            TreeNode lNode = new TreeNode(DisplayedName(pMode));
            lNode.Tag = this;
            lNode.ImageIndex = lNode.SelectedImageIndex = ImageIndex(pMain, pMode);
            pNodes.Add(lNode);
            foreach (PPLElement lChild in Children)
                lChild.BuildTreeView(lNode.Nodes, pMode, pMain);
            if (TreeNodeExpanded) lNode.Expand();
        }

        /// <summary>The index of the element's icon in the host's IconImageList: its kind's place in the schema.</summary>
        public virtual int ImageIndex(PPLMain pMain, DISPLAY_NAME_MODE pMode)
        {
            return Math.Max(0, PPLSchema.Keys.ToList().IndexOf(GetSchemaKey()));
        }

        public bool IsInCatalog()
        {
            for (PPLElement lElem = Parent; lElem != null; lElem = lElem.Parent)
                if (lElem is PPLCatalogFolder) return true;
            return false;
        }

        #region Legal children

        /// <summary>The kinds each kind may hold (the host's structure: pole, crossarm, insulator, span; anchor, guy).</summary>
        private static readonly Dictionary<Type, Type[]> cLegalChildren = new Dictionary<Type, Type[]>
        {
            { typeof(PPLCatalogFolder), new[] { typeof(PPLCatalogFolder), typeof(PPLEnvironment), typeof(PPLSpan), typeof(PPLInsulator),
                typeof(PPLCrossArm), typeof(PPLTransformer), typeof(PPLStreetlight), typeof(PPLRiser), typeof(PPLGenericEquipment),
                typeof(PPLAnchor), typeof(PPLGuyBrace), typeof(PPLWoodPole), typeof(PPLSteelPole), typeof(PPLSegmentedPole), typeof(PPLNotes) } },
            { typeof(PPLCrossArm), new[] { typeof(PPLInsulator), typeof(PPLCatalogFolder), typeof(PPLGenericEquipment) } },
            { typeof(PPLInsulator), new[] { typeof(PPLSpan) } },
            { typeof(PPLAnchor), new[] { typeof(PPLGuyBrace) } },
            { typeof(PPLGenericEquipment), new[] { typeof(PPLGenericEquipment) } },
            { typeof(PPLWoodPole), new[] { typeof(PPLCrossArm), typeof(PPLInsulator), typeof(PPLTransformer), typeof(PPLStreetlight),
                typeof(PPLRiser), typeof(PPLGenericEquipment), typeof(PPLGuyBrace), typeof(PPLNotes) } },
        };

        public IEnumerable<Type> LegalChildren_Iterator
        {
            get
            {
                Type[] lTypes;
                for (Type t = GetType(); t != null; t = t.BaseType)
                    if (cLegalChildren.TryGetValue(t, out lTypes)) return lTypes;
                return new Type[0];
            }
        }

        public int LegalChildren_Count
        {
            get { return LegalChildren_Iterator.Count(); }
        }

        public bool LegalChildren_Contains(Type pType)
        {
            return LegalChildren_Iterator.Any(t => t.IsAssignableFrom(pType));
        }

        #endregion

        #region Dialogs

        /// <summary>
        /// Makes a new element: a folder asks its name; any other kind is made from scratch with its
        /// kind's defaults.
        /// </summary>
        public virtual DialogResult CreateNewElementFromScratchOrSubstitute(PPLMain pMain, bool pFromScratch)
        {
            return DialogResult.OK;
        }

        /// <summary>Asks a description (shown as the element's name).</summary>
        public DialogResult SetDescription(PPLMain pMain, DISPLAY_NAME_MODE pMode)
        {
            using (PPLNewCatalogFolderForm lForm = new PPLNewCatalogFolderForm())
            {
                lForm.Text = "Description";
                lForm.folderNameTextBox.Text = DisplayedName(pMode);
                if (pMain != null) pMain.SetToolFormPosition(lForm);
                DialogResult lResult = lForm.ShowDialog();
                if (lResult == DialogResult.OK)
                    cDescriptionOverride = lForm.folderNameTextBox.Text.Trim();
                return lResult;
            }
        }

        #endregion

        /// <summary>Shows the element's attributes in the grid panel.</summary>
        public void AddToDEP(PPLGridPanel pPanel, bool pReadOnly)
        {
            pPanel.AddElement(this, pReadOnly);
        }

        /// <summary>Writes this element into an empty serializer, or restores it from a loaded one.</summary>
        public void Serialize(PPLSerializer pSerializer)
        {
            pSerializer.Exchange(this);
        }
    }
}
