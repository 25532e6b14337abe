/*
 * Edits a load-calculation configuration as a tree of catalog folders and elements rooted at
 * cRootElement, and turns it into a LoadCalc Schema for validation, saving, dumping or a test
 * analysis. A model is created from a built-in template by MakeModel, or restored from an .lccfg
 * file whose embedded reference catalog StringToCatalog decodes. The tree handlers then let the
 * user add, remove, move, rename, drag and describe items. Selecting a folder that sits under
 * three folder ancestors shows a ConfigKey proxy in the grid, and edits to it are written back
 * into that folder's working data store. Saving, compiling, dumping and analysis each run
 * OCalcLE_SchemaBuilder over cRootElement first and continue only when it reports no errors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PPL_Lib;
using PPLReportItems = PPL_Lib.ReportItems;
using System.Xml;
using PPLGridModel = PPL_Lib.PPLGridModel;
using System.IO;
using System.IO.Compression;
using PPLSagTension;
using WeifenLuo.WinFormsUI.Docking;
using System.Diagnostics;
using LoadCalc;
using Schema = LoadCalc.Schema;
using SerializationWriter = LoadCalc.SerializationWriter;
using Media3D = System.Windows.Media.Media3D;
using System.Security.Cryptography;
using System.Text;

namespace OCalcLE_Configuration
{
    public partial class OCalcLE_ConfigurationForm : DockContent
    {
        #region Class Data



        /// <summary>
        /// The application object passed to the constructor. It supplies the element schema, icon
        /// images, drag support and tool-window placement used throughout the form.
        /// </summary>
        public PPLMain cPPLMain = null;
        /// <summary>
        /// Identity returned by GetPersistString, so the docking framework can tell this window
        /// apart when it saves or restores a layout.
        /// </summary>
        public Guid cGuid;

        /// <summary>
        /// Grid schema for ConfigKey proxies, built on first use in pplTreeBase1_AfterSelect.
        /// MakeModel clears it because its Name attribute's read-only flag depends on ConfigType at
        /// the moment it is built.
        /// </summary>
        private PPLSchema cConfigSchema = null;
        /// <summary>
        /// Content control of the hover popup; its DisplayedElement records which element the tip
        /// was last shown for and is set to null when the tip is dismissed.
        /// </summary>
        private InfoTipControl cInfoTip;
        /// <summary>
        /// Popup host for cInfoTip. The constructor sets it not to close on its own and not to take
        /// focus, so the mouse and menu handlers close it explicitly.
        /// </summary>
        private Popup cInfoTipPopup;
        /// <summary>
        /// Root folder of the configuration being edited; every handler and the schema builder
        /// start from it. MakeModel and StringToCatalog replace it, and it stays null until one of
        /// them has run.
        /// </summary>
        public PPLElement cRootElement = null;
        #endregion

        #region New config models
        /// <summary>
        /// Template family, worked out by ConfigType from the root folder's displayed name.
        /// </summary>
        enum CONFIG_TYPE
        {
            PIT_PR = 0,
            PENGS = 1,
            OCALC_LE = 2
        }
        #endregion

        #region Methods 

        /// <summary>
        /// Short-lived grid proxy for a configuration folder. pplTreeBase1_AfterSelect fills it
        /// from the folder's working data store, and pplGridPanel1_EditCompleted writes the edits
        /// back. It is never placed in the tree or in any Children list.
        /// </summary>
        public class ConfigKey : PPLElement
        {
            /// <summary>
            /// Object name under which BuildObjectSchema registers the proxy's attributes;
            /// GetSchemaKey returns it so the grid finds that definition.
            /// </summary>
            public static string SchemaKey = "ConfigKey";
            /// <summary>
            /// The folder whose working data store this proxy reads and writes.
            /// </summary>
            public PPLCatalogFolder cFolder;

            public ConfigKey(PPLSchema pSchema) : base(pSchema) { }

            public override string GetSchemaKey()
            {
                return SchemaKey;
            }

            /// <summary>
            /// Fills only the description and the type, and still returns false. If either argument
            /// is null it returns false without touching anything.
            /// </summary>
            public override bool FillElementInfo(ReportItems.ElementInfo pElementInfo, PoleLoadInfo pPoleLoadInfo)
            {
                if (pElementInfo == null || pPoleLoadInfo == null) return false;
                pElementInfo.Description = DescriptionString;
                pElementInfo.Type = GetSchemaKey();
                return false;

            }

            /// <summary>
            /// Empty, so the proxy adds no geometry to a 3D view.
            /// </summary>
            public override void AddMesh3D(Media3D.Model3DGroup pGroup
                , double pPoleTiltDirection, double pPoleTiltAmountInRadians, double pPoleOffsetDirection
                , double pPoleOffset, double pPoleSettingDepth)
            {
            }

            /// <summary>
            /// Empty, so the proxy adds no labels to a 3D view.
            /// </summary>
            public override void AddLabels3D(Media3D.Model3DGroup pGroup, double pPoleTiltDirection
                , double pPoleTiltAmountInRadians, double pPoleOffsetDirection, double pPoleOffset
                , double pPoleSettingDepth)
            {
            }
        }

        /// <summary>
        /// SerializationWriter that renders a schema as indented plain text.
        /// dumpConfigurationToolStripMenuItem_Click passes one to Schema.Save and writes the result
        /// of GetString to a file.
        /// </summary>
        public class DocumentationWriter : SerializationWriter
        {
            /// <summary>
            /// Holds the whole text and is never cleared, so each instance serves one dump.
            /// </summary>
            StringBuilder cStringBuilder = new StringBuilder();
            /// <summary>
            /// Current left margin in spaces; it starts at 2, so top-level blocks are slightly
            /// indented.
            /// </summary>
            private int cIndent = 2;

            /// <summary>
            /// Spaces that StartBlock adds for each nested block and EndBlock takes away.
            /// </summary>
            const int cTabSize = 6;

            /// <summary>
            /// Builds a run of pCount copies of pChar. A zero or negative count gives an empty
            /// string because the loop never runs.
            /// </summary>
            private string Repeat(char pChar, int pCount)
            {
                StringBuilder lString = new StringBuilder();
                for (int i = 0; i < pCount; i++)
                {
                    lString.Append(pChar);
                }
                return lString.ToString();
            }
            /// <summary>
            /// Writes a boxed header at the current margin: a dash rule, "|  " followed by the key,
            /// then another rule, and then indents. Each rule ends at column 80. At indent 2 a rule
            /// is 2 spaces and 78 dashes; at indent 8 it is 8 spaces and 72 dashes. Past indent 80
            /// the dashes disappear.
            /// </summary>
            public override void StartBlock(string pKey)
            {
                cStringBuilder.Append(Repeat(' ', cIndent));
                cStringBuilder.AppendLine(Repeat('-', 80 - cIndent));
                cStringBuilder.Append(Repeat(' ', cIndent));
                cStringBuilder.Append("|  ");
                cStringBuilder.AppendLine(pKey);
                cStringBuilder.Append(Repeat(' ', cIndent));
                cStringBuilder.AppendLine(Repeat('-', 80 - cIndent));
                cIndent += cTabSize;
            }

            /// <summary>
            /// Writes one "name : value" line at the current margin. Inside the first top-level
            /// block that margin is 8 spaces.
            /// </summary>
            public override void SetAttr(string pAttrName, string pValue)
            {
                cStringBuilder.Append(Repeat(' ', cIndent));
                cStringBuilder.Append(pAttrName);
                cStringBuilder.Append(" : ");
                cStringBuilder.AppendLine(pValue);
            }

            /// <summary>
            /// Only pops the indent and writes no closing line, so a block visibly ends where text
            /// resumes at a smaller margin.
            /// </summary>
            public override void EndBlock()
            {
                cIndent -= cTabSize;
            }

            /// <summary>
            /// Returns everything written so far.
            /// </summary>
            public string GetString()
            {
                return cStringBuilder.ToString();
            }

        }

        /// <summary>
        /// DockContent override. The docking framework stores this string with a saved layout and
        /// uses it to match the window when the layout is restored.
        /// </summary>
        protected override string GetPersistString()
        {
            return cGuid.ToString();
        }

        /// <summary>
        /// True when the user's Windows domain name, upper-cased and trimmed, contains the marker
        /// string tested below. If reading the domain throws, a placeholder that never matches is
        /// used, so the result is false. The value selects menu captions and template root names.
        /// </summary>
        private bool IsGalrovikDomain
        {
            get
            {
                string lDomain;
                try
                { lDomain = Environment.UserDomainName.ToString().ToUpper().Trim(); }
                catch { lDomain = "DomainNA"; }
                return lDomain.Contains("GALROVIK");
            }
        }

        /// <summary>
        /// Constructor that sets up event handlers and debugging tool
        /// </summary>
        /// <param name="pPPLMain">a reference to the PPLMain object that implements much of the 
        /// program's business logic and serves as the seat of the debugger</param>
        public OCalcLE_ConfigurationForm(PPLMain pPPLMain)
        {
            // The designer controls must exist before the captions and tree settings below are
            // changed.
            InitializeComponent();
            // Outside the matched domain the first two template menus get neutral captions. The
            // click handlers change their root folder names under the same condition.
            if (!IsGalrovikDomain)
            {
                pITPRConfigurationToolStripMenuItem.Text = "Simplified Configuration";
                pENGSConfigurationToolStripMenuItem.Text = "Generic Configuration";
            }
            // This form handles grid edits itself in pplGridPanel1_EditCompleted, so the grid's
            // signalling flag is switched off.
            pplGridPanel1.cSignalPPLMainWhenEditCompleted = false;

            // Drag-drop, a selection that stays highlighted without focus, and in-place label
            // editing are needed by the drag, selection and AfterLabelEdit handlers wired below.
            this.pplTreeBase1.AllowDrop = true;
            this.pplTreeBase1.HideSelection = false;
            this.pplTreeBase1.LabelEdit = true;
            this.pplTreeBase1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(pplTreeBase1_NodeMouseDoubleClick);
            this.pplTreeBase1.AfterCollapse += new TreeViewEventHandler(pplTreeBase1_AfterCollapse);
            this.pplTreeBase1.AfterLabelEdit += new NodeLabelEditEventHandler(pplTreeBase1_AfterLabelEdit);
            this.pplTreeBase1.ShowContextMenu += new PPLTreeBase.ShowContextMenuHandler(pplTreeBase1_ShowContextMenu);
            this.pplTreeBase1.DragDrop += new DragEventHandler(pplTreeBase1_DragDrop); ;
            this.pplTreeBase1.AfterSelect += new TreeViewEventHandler(pplTreeBase1_AfterSelect);
            this.pplTreeBase1.MouseMove += new MouseEventHandler(pplTreeBase1_MouseMove);
            this.pplTreeBase1.DragEnter += new DragEventHandler(pplTreeBase1_DragEnter);
            this.pplTreeBase1.ItemDrag += new ItemDragEventHandler(pplTreeBase1_ItemDrag);
            // DragOver is routed to catalog_DragOver, which decides the drop effect for each node
            // under the cursor.
            this.pplTreeBase1.DragOver += new DragEventHandler(catalog_DragOver);
            this.pplTreeBase1.MouseLeave += new EventHandler(pplTreeBase1_MouseLeave);

            // The info-tip popup neither closes itself nor takes focus, so hovering never pulls
            // focus away from the tree.
            cInfoTip = new InfoTipControl();
            cInfoTipPopup = new Popup(cInfoTip);
            cInfoTipPopup.AutoClose = false;
            cInfoTipPopup.FocusOnOpen = false;
            cInfoTipPopup.ShowingAnimation = cInfoTipPopup.HidingAnimation = PopupAnimations.Blend;

            cPPLMain = pPPLMain;
            pplGridPanel1.cPPLMain = pPPLMain;
            // The icon list must be assigned before any nodes are built, because image indexes
            // such as 109 refer into it.
            this.pplTreeBase1.ImageList = cPPLMain.IconImageList;
            this.pplTreeBase1.ItemHeight = 15;

            // Clears the toolbar label that shows the current file path.
            cLoadedPath = string.Empty;
        }

        /// <summary>
        /// Recursive routine that searches for the tree node with some element pointer in the current catalog tree
        /// </summary>
        /// <param name="pElem">the element to find</param>
        /// <param name="pNodes">the node collection in the current catalog-tree to search</param>
        /// <returns>the tree node that represents the element, or null if none found</returns>
        private TreeNode FindTreeNode(PPLElement pElem, TreeNodeCollection pNodes)
        {
            // Depth-first search that compares references: each node's Tag is checked against
            // pElem before its children are searched, and the first match wins. Every Tag is cast
            // to PPLElement, so each node is expected to carry an element or null.
            foreach (TreeNode lNode in pNodes)
            {
                PPLElement lElem = (PPLElement)lNode.Tag;
                if (lElem == pElem)
                {
                    return lNode;
                }
                else
                {
                    TreeNode lChildTreeNode = FindTreeNode(pElem, lNode.Nodes);
                    if (lChildTreeNode != null)
                    {
                        return lChildTreeNode;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Records the expansion state of the node and all of its descendants in their elements
        /// </summary>
        /// <param name="pNode">a node in the catalog tree</param>
        public void SaveExpansionState(TreeNode pNode)
        {
            // Copies IsExpanded into the element's TreeNodeExpanded flag for this node and all its
            // descendants. A node without an element is skipped, but its children are still
            // visited.
            PPLElement lElem = (PPLElement)pNode.Tag;
            if (lElem != null)
            {
                lElem.TreeNodeExpanded = pNode.IsExpanded;

            }
            foreach (TreeNode lNode in pNode.Nodes)
            {
                SaveExpansionState(lNode);
            }
        }

        /// <summary>
        /// Applies the per-node save to every top-level node.
        /// </summary>
        public void SaveExpansionState()
        {
            foreach (TreeNode lNode in this.pplTreeBase1.Nodes)
            {
                SaveExpansionState(lNode);
            }
        }

        /// <summary>
        /// The reverse of SaveExpansionState: each node is expanded or collapsed from its element's
        /// flag. It also recurses under collapsed nodes, so inner states survive when the parent is
        /// opened later.
        /// </summary>
        public void RestoreExpansionState(TreeNode pNode)
        {
            PPLElement lElem = (PPLElement)pNode.Tag;
            if (lElem != null)
            {
                if (lElem.TreeNodeExpanded)
                {
                    pNode.Expand();
                }
                else
                {
                    pNode.Collapse();
                }
            }
            foreach (TreeNode lNode in pNode.Nodes)
            {
                RestoreExpansionState(lNode);
            }
        }

        /// <summary>
        /// Applies the per-node restore to every top-level node.
        /// </summary>
        public void RestoreExpansionState()
        {
            foreach (TreeNode lNode in this.pplTreeBase1.Nodes)
            {
                RestoreExpansionState(lNode);
            }
        }
        /// <summary>
        /// Gets the element that is associated with the selected tree node if one exists
        /// </summary>
        /// <returns>the selected element or null</returns>
        public PPLElement GetSelectedElement()
        {
            // Returns the selected node's element, or null when nothing is selected or the node
            // carries no element.
            PPLElement lSelectedElement = null;
            if (pplTreeBase1.SelectedNode != null && pplTreeBase1.SelectedNode.Tag != null)
            {
                PPLElement lTagElement = (PPLElement)pplTreeBase1.SelectedNode.Tag;
                if (lTagElement != null)
                {
                    lSelectedElement = lTagElement;
                }
            }
            return lSelectedElement;
        }

        /// <summary>
        /// Starts dragging the element of a single selected node; ground lines are not dragged
        /// and spans in the master catalog are dragged as copies
        /// </summary>
        /// <param name="sender">the tree view the drag started from</param>
        /// <param name="e">Event args hold the tree node from the drag event</param>
        private void pplTreeBase1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // A drag starts only when exactly one node is selected and it carries a PPLElement
            // that is not a ground line.
            TreeNode itemNode = (TreeNode)e.Item;
            if (!(itemNode.Tag is PPLElement)) return;
            if (itemNode.Tag is PPLGroundLine) return;
            if (pplTreeBase1.SelectedNodes.Count != 1) return;
            // PPLMain.gDraggingElement is static. catalog_DragOver and pplTreeBase1_DragDrop, in
            // this tree or another, learn through it what is being dragged.
            PPLMain.gDraggingElement = null;
            PPLMain.gDraggingElement = (PPLElement)itemNode.Tag;
            // For restricted users (see MasterCatalog), a span sitting directly in a
            // master-catalog folder is replaced by a copy before the drag, so a drop receives the
            // copy and not the catalog's own object.
            if (MasterCatalog(PPLMain.gDraggingElement)
                && (PPLMain.gDraggingElement is PPLSpan) && (PPLMain.gDraggingElement.Parent is PPLCatalogFolder))
            {
                PPLMain.gDraggingElement = PPLMain.gDraggingElement.CopyElement();
            }
            // The drag is carried out here, and the static reference is cleared once
            // DragElementAsDataItem returns. Later element DragOver events then see null and
            // refuse the drop.
            cPPLMain.DragElementAsDataItem(this, PPLMain.gDraggingElement);
            PPLMain.gDraggingElement = null;
        }
        /// <summary>
        /// Overrides the tree's drag enter event to allow a copy drag effect if the drag source control has 
        /// been initialized in its drag event
        /// </summary>
        /// <param name="sender">the object that sent the event</param>
        /// <param name="e">the drag event argments</param>
        private void pplTreeBase1_DragEnter(object sender, DragEventArgs e)
        {
            // PPLMain alone decides the effect on entry.
            e.Effect = cPPLMain.DoDragEnterElementOrFolder(e);
        }

        /// <summary>
        /// True when pNode2 is pNode1 itself or one of its ancestors, found by following Parent
        /// links up to the root.
        /// </summary>
        private bool SubitemOf(TreeNode pNode1, TreeNode pNode2)
        {
            for (TreeNode lNode = pNode1; lNode != null; lNode = lNode.Parent)
            {
                if (lNode == pNode2)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True only for two distinct, non-null nodes that share a parent. Top-level nodes have no
        /// Parent, so they never count as siblings here.
        /// </summary>
        private bool SiblingOf(TreeNode pNode1, TreeNode pNode2)
        {
            if (pNode1 == null) return false;
            if (pNode2 == null) return false;
            if (pNode1 == pNode2) return false;
            if (pNode1.Parent == null) return false;
            if (pNode2.Parent == null) return false;
            return pNode1.Parent.Nodes.Contains(pNode2);
        }

        /// <summary>
        /// This method allows the tree to be a drag drop target for catalog files and elements
        /// </summary>
        /// <param name="sender">a pointer to the tree instance</param>
        /// <param name="e">the drag event arguments</param>
        private void catalog_DragOver(object sender, DragEventArgs e)
        {
            // Users at level 10 or below can never drop anything onto this tree.
            if (PPLGridPanel.cUserLevelCurrent <= 10)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // A single dropped file ending in .PPLC (any case, surrounding spaces trimmed) is
            // accepted as a copy. Several files, or any other extension, fall through to the
            // element checks.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                string[] lDropFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (lDropFiles.Length == 1 && lDropFiles[0].Trim().ToUpper().EndsWith(".PPLC"))
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            // Any other drop needs an element whose drag was started by pplTreeBase1_ItemDrag or
            // another tree.
            if (PPLMain.gDraggingElement == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            Point lPointIncludingNodeToTheRightOfOverNode;
            // The event's screen coordinates are converted to the tree's client space before the
            // hit test.
            lPointIncludingNodeToTheRightOfOverNode = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            if (sender == null) return;
            if (!(sender is TreeView)) return;
            TreeView lTreeView = (TreeView)sender;
            TreeNode lNode = lTreeView.GetNodeAt(lPointIncludingNodeToTheRightOfOverNode);
            if (lNode == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // A folder accepts only element types in its legal-children list, and only as a copy.
            if (lNode.Tag is PPLCatalogFolder)
            {
                PPLCatalogFolder lFolder = lNode.Tag as PPLCatalogFolder;
                if (!lFolder.LegalChildren_Contains(PPLMain.gDraggingElement.GetType()))
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                e.Effect = DragDropEffects.Copy;
            }
            else if (lNode.Tag is PPLElement && (lNode.Tag as PPLElement).GetType() == PPLMain.gDraggingElement.GetType())
            {
                // A target of exactly the same type shows Link, which DragDrop turns into an offer
                // to replace it.
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void pplTreeBase1_DragDrop(object sender, DragEventArgs e)
        {
            // Any exception raised during the drop is reported in a message box instead of
            // propagating.
            try
            {
                Point lPointIncludingNodeToTheRightOfOverNode = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                TreeNode lOverTreeNode = ((TreeView)sender).GetNodeAt(lPointIncludingNodeToTheRightOfOverNode);
                if (PPLMain.gDraggingElement == null) return;
                if (!(lOverTreeNode.Tag is PPLElement)) return;
                // Dropping on a folder offers only "Add Copy to Folder"; the menu returns 100 for
                // that choice and 0 for Cancel.
                if (lOverTreeNode.Tag is PPLCatalogFolder)
                {
                    PPLCatalogFolder lOverCF = (PPLCatalogFolder)lOverTreeNode.Tag;
                    //if it is the same as the dragged item
                    //then just return because we are 
                    //dragging a folder that is this container.
                    if (lOverCF == PPLMain.gDraggingElement) return;
                    // A type that is not legal in this folder is ignored without a message.
                    if (!lOverCF.LegalChildren_Contains(PPLMain.gDraggingElement.GetType())) return;
                    PPLPopupMenu lMenu = new PPLPopupMenu();
                    lMenu.AppendString(100, "&Add Copy to Folder");
                    lMenu.AppendSeparator();
                    lMenu.AppendString(0, "&Cancel");
                    Point lCursorPosition = Cursor.Position;
                    int lTag = lMenu.TrackPopupMenu(lCursorPosition, this);
                    switch (lTag)
                    {
                        case 100:
                            {
                                // A copy is inserted, so the dragged element stays where it was.
                                // PopulateWindIce runs on the copy before its subtree is built,
                                // and then folder images and the saved expansion flags are applied
                                // to the target node.
                                PPLElement lElemCopy = PPLMain.gDraggingElement.CopyElement();
                                lOverCF.Children.Add(lElemCopy);
                                lElemCopy.Parent = lOverCF;
                                cPPLMain.PopulateWindIce(lElemCopy);
                                lElemCopy.BuildTreeView(lOverTreeNode.Nodes, PPLElement.DISPLAY_NAME_MODE.WITH_SIGN_VALUES, cPPLMain);
                                SetCatalogImageIndexes(lOverTreeNode);
                                RestoreExpansionState(lOverTreeNode);
                            }
                            break;
                        default:
                            break;
                    }
                }
                else if ((lOverTreeNode.Tag as PPLElement).GetType() == PPLMain.gDraggingElement.GetType())
                {
                    // Dropping on an element of the same type offers Replace.
                    PPLElement lOverElem = lOverTreeNode.Tag as PPLElement;
                    PPLPopupMenu lMenu = new PPLPopupMenu();
                    lMenu.AppendString(100, "&Replace");
                    lMenu.AppendSeparator();
                    lMenu.AppendString(0, "&Cancel");
                    Point lCursorPosition = Cursor.Position;
                    int lTag = lMenu.TrackPopupMenu(lCursorPosition, this);
                    switch (lTag)
                    {
                        case 100:
                            {
                                // The copy takes the target's slot. FixName keeps the target's
                                // name prefix, and the node's Tag and the parent's Children entry
                                // at the same index are both swapped for the copy, so sibling
                                // order is unchanged. The node's text and icon are then
                                // recomputed.
                                PPLElement lElemCopy = PPLMain.gDraggingElement.CopyElement();
                                FixName(lOverElem, lElemCopy);
                                cPPLMain.PopulateWindIce(lElemCopy);
                                lOverTreeNode.Tag = lElemCopy;
                                int lIndex = lOverElem.Parent.Children.IndexOf(lOverElem);
                                lOverElem.Parent.Children[lIndex] = lElemCopy;
                                lElemCopy.Parent = lOverElem.Parent;
                                //NODISPLAYNAME
                                lOverTreeNode.Text = lElemCopy.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WITH_SIGN_VALUES);
                                lOverTreeNode.ImageIndex = lElemCopy.ImageIndex(cPPLMain, PPLElement.DISPLAY_NAME_MODE.WITH_SIGN_VALUES);
                                lOverTreeNode.SelectedImageIndex = lOverTreeNode.ImageIndex;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception lException)
            {
                PPLMessageBox.Show(lException.Message, "Error");
            }
        }


        /// <summary>
        /// Gives pNew the part of pOriginal's name before its first " - ". For example, original
        /// "Primary - XS" and new "Heavy - Span" give "Primary - Heavy-Span". Separators inside the
        /// new name collapse to "-". If the original has no " - " after its first character, pNew
        /// is left unchanged.
        /// </summary>
        private void FixName(PPLElement pOriginal, PPLElement pNew)
        {
            string lSource = pOriginal.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES);
            int lIndex = lSource.IndexOf(" - ");
            if (lIndex > 0)
            {
                string lReplacement = pNew.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES);
                while (lReplacement.Contains(" - "))
                {
                    lReplacement = lReplacement.Replace(" - ", "-");
                }
                pNew.cDescriptionOverride = lSource.Substring(0, lIndex) + " - " + lReplacement;
            }
        }


        /// <summary>
        /// Sets every folder in the subtree, this node included, to image 109, both in the
        /// element's cImageIndex and in the node's two image indexes. Other nodes keep their icons
        /// but are still recursed into.
        /// </summary>
        private void SetCatalogImageIndexes(TreeNode pNode)
        {
            if (pNode.Tag is PPLCatalogFolder)
            {
                ((PPLCatalogFolder)(pNode.Tag)).cImageIndex = 109; //catalog folder

                pNode.ImageIndex = 109;
                pNode.SelectedImageIndex = 109;
            }
            foreach (TreeNode childNode in pNode.Nodes)
            {
                SetCatalogImageIndexes(childNode);
            }

        }

        /// <summary>
        /// Counts pTn and all its descendants; a node with two leaf children gives 3.
        /// </summary>
        private int CountNodes(TreeNode pTn)
        {
            int lCount = 1;
            foreach (TreeNode lSubNode in pTn.Nodes)
            {
                lCount += CountNodes(lSubNode);
            }
            return lCount;
        }
        /// <summary>
        /// Like SetCatalogImageIndexes, but it uses the caller's index and changes only the nodes,
        /// not the elements.
        /// </summary>
        private void SetFolderImages(TreeNode pNode, int pImageIndex)
        {
            if (pNode.Tag is PPLCatalogFolder)
            {
                pNode.ImageIndex = pImageIndex;
                pNode.SelectedImageIndex = pImageIndex;
            }
            foreach (TreeNode lNode in pNode.Nodes)
            {
                SetFolderImages(lNode, pImageIndex);
            }
        }
        /// <summary>
        /// Decides whether pElem counts as master-catalog content for the current user. Users at
        /// level 100 or above always get false. For everyone else the parent chain is walked to the
        /// nearest folder, and only whether that folder's image index is 12 decides. A null
        /// element, or a chain that contains no folder, gives false.
        /// </summary>
        private bool MasterCatalog(PPLElement pElem)
        {
            if (pElem == null) return false;
            bool lMasterCatalogAccess = PPLGridPanel.cUserLevelCurrent >= 100;
            if (lMasterCatalogAccess) return false;
            if (pElem is PPLCatalogFolder)
            {
                return pElem.ImageIndex(cPPLMain, PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES) == 12;
            }
            else
            {
                return MasterCatalog(pElem.Parent);
            }
        }
        /// <summary>
        /// Same walk as MasterCatalog, but without the exemption by user level.
        /// </summary>
        private bool InMasterCatalog(PPLElement pElem)
        {
            if (pElem == null) return false;
            if (pElem is PPLCatalogFolder)
            {
                return pElem.ImageIndex(cPPLMain, PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES) == 12;
            }
            else
            {
                return InMasterCatalog(pElem.Parent);
            }
        }
        /// <summary>
        /// Opens the context menu for the node under the mouse; a click on empty space produces no
        /// menu.
        /// </summary>
        private void pplTreeBase1_ShowContextMenu(MouseEventArgs e)
        {
            TreeNode lOverNode = pplTreeBase1.GetNodeAt(e.Location);
            DoMenu(lOverNode);
        }

        private void DoMenu(TreeNode overNode)
        {
            // Any visible info tip is closed first so it does not cover the menu.
            if (cInfoTip.DisplayedElement != null)
            {
                cInfoTipPopup.Close();
                cInfoTip.DisplayedElement = null;
            }
            if (overNode == null) return;
            if (!(overNode.Tag is PPLElement)) return;
            PPLElement lOverIndexing = (PPLElement)overNode.Tag;
            // Command ids: 900 Remove, 901 Add Subfolder, 911 Rename Folder, 77 Tension, 72
            // Description, 100 and up Add child, 9991 to 9995 Move, 0 Cancel.
            PPLPopupMenu menu = new PPLPopupMenu();
            // Top-level nodes cannot be removed; the Move and Add submenus below are also offered
            // only below the top level.
            if (!pplTreeBase1.Nodes.Contains(overNode))
            {
                menu.AppendString(900, "&Remove " + lOverIndexing.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES));
            }
            if (lOverIndexing is PPLCatalogFolder)
            {
                menu.AppendString(901, "&Add Subfolder");
                menu.AppendString(911, "&Rename Folder");
            }
            if (lOverIndexing is PPLSpan)
            {
                menu.AppendString(77, "&Tension of " + lOverIndexing.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES));
            }
            menu.AppendString(72, "Descri&ption of " + lOverIndexing.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES));
            menu.AppendSeparator();
            if (!pplTreeBase1.Nodes.Contains(overNode))
            {
                // Move is offered only when the node has at least one sibling.
                if (overNode.Parent.Nodes.Count > 1)
                {
                    PPLPopupMenu lPopMenuMove = menu.MakeSubmenu();
                    lPopMenuMove.AppendString(9991, "&Up");
                    lPopMenuMove.AppendString(9992, "&Down");
                    lPopMenuMove.AppendString(9993, "&First");
                    lPopMenuMove.AppendString(9994, "&Last");
                    lPopMenuMove.AppendString(9995, "&Sort");
                    menu.AppendPopupMenu(lPopMenuMove, "&Move");
                    menu.AppendSeparator();
                }
                if (lOverIndexing.LegalChildren_Count > 0)
                {
                    PPLPopupMenu lPopMenu = menu.MakeSubmenu();
                    int lAppendCount = 0;
                    // Each legal child type except folders gets id 100 plus its position among the
                    // non-folder types. The decoding loop below skips folders the same way, so the
                    // two loops must stay in step. With legal types Folder, Span and Notes, Span
                    // gets 100 and Notes gets 101.
                    foreach (Type lType in lOverIndexing.LegalChildren_Iterator)
                    {
                        if (lType == typeof(PPLCatalogFolder)) continue;
                        lPopMenu.AppendString(100 + lAppendCount, PPLElement.SchemaNameOf(lType));
                        lAppendCount++;
                    }
                    menu.AppendPopupMenu(lPopMenu, "&Add");
                    menu.AppendSeparator();
                }
            }
            menu.AppendString(0, "&Cancel");
            Point lCursorPosition = Cursor.Position;
            int lTag = menu.TrackPopupMenu(lCursorPosition, this);
            // The native menu is destroyed as soon as the choice is known; only the returned id is
            // used afterwards.
            menu.DestroyMenu();
            // Ids 9991 to 9995 map to MoveNode directions 1 to 5: Up, Down, First, Last and Sort.
            if (lTag > 9990 && lTag < 9999)
            {
                MoveNode(overNode, lTag - 9990);
                return;
            }
            if (lTag == 72)
            {
                // Nothing changes unless the description dialog is confirmed. After confirmation
                // the node's text and icon are recomputed and the node is reselected.
                if (lOverIndexing.SetDescription(cPPLMain, PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES) != DialogResult.OK)
                {
                    return;
                }
                overNode.Text = lOverIndexing.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES);
                overNode.ImageIndex = lOverIndexing.ImageIndex(cPPLMain, PPLElement.DISPLAY_NAME_MODE.WITH_SIGN_VALUES);
                overNode.SelectedImageIndex = overNode.ImageIndex;
                pplTreeBase1.SelectedNode = overNode;
                return;
            }
            // Ids 100 to 199 choose a child type. The new element is attached before its creation
            // dialog runs and detached again if the dialog is not confirmed, so a cancelled add
            // leaves the model unchanged. On success its subtree is built under the node, and the
            // node is expanded.
            if (lTag >= 100 && lTag < 200)
            {
                int lCount = 0;
                foreach (Type lType in lOverIndexing.LegalChildren_Iterator)
                {
                    if (lType == typeof(PPLCatalogFolder)) continue;
                    if (lCount + 100 == lTag)
                    {
                        //now make the sub element
                        PPLElement lSubIndexing = PPLElement.ClassFactory(PPLElement.SchemaNameOf(lType), cPPLMain.cSchema);
                        lOverIndexing.Children.Add(lSubIndexing);
                        lSubIndexing.Parent = lOverIndexing;
                        if (lSubIndexing.CreateNewElementFromScratchOrSubstitute(cPPLMain, true) != DialogResult.OK)
                        {
                            lOverIndexing.Children.Remove(lSubIndexing);
                            break;
                        }
                        lSubIndexing.BuildTreeView(overNode.Nodes, PPLElement.DISPLAY_NAME_MODE.WITH_SIGN_VALUES, cPPLMain);
                        overNode.Expand();
                        break;
                    }
                    lCount++;
                }
            }
            else
                if (lTag == 77)
                {
                    // Tension is offered only for spans, so the cast holds. The form is shown
                    // modally and disposed in the finally block.
                    PPLSagTensionForm lBulkForm = new PPLSagTensionForm((PPLSpan)lOverIndexing, null, cPPLMain, true);
                    try
                    {
                        cPPLMain.SetToolFormPosition(lBulkForm);
                        lBulkForm.ShowDialog();
                    }
                    finally
                    {
                        if (lBulkForm != null) lBulkForm.Dispose();
                    }
                }
                else
                    if (lTag >= 900)
                    {
                        // Remove, Add Subfolder and Rename are handed to their helpers. The menu
                        // offers Add Subfolder and Rename only on folders.
                        if (lTag == 900)
                        {
                            DeleteItem(lOverIndexing, overNode);
                            return;
                        }
                        if (lTag == 901)
                        {
                            NewFolder(lOverIndexing, overNode);
                            return;
                        }
                        if (lTag == 911)
                        {
                            RenameFolder(lOverIndexing, overNode);
                            return;
                        }
                    }
        }

        /// <summary>
        /// Moves an element among its siblings and repeats the same move in the tree, keeping
        /// Children and Nodes in the same order. Nothing happens unless the node's parent node
        /// carries the element's parent and there are at least two children. Directions are 1 up, 2
        /// down, 3 first, 4 last and 5 sort.
        /// </summary>
        private void MoveNode(TreeNode pNode, int pDirection)
        {
            if (!(pNode.Tag is PPLElement)) return;
            PPLElement lDragged = pNode.Tag as PPLElement;
            if (lDragged.Parent == null) return;
            if (!lDragged.Parent.Children.Contains(lDragged)) return;
            if (lDragged.Parent.Children.Count < 2) return;
            TreeNode lDraggedParentTreeNode = pNode.Parent;
            if (lDraggedParentTreeNode == null) return;
            if (lDraggedParentTreeNode.Tag != lDragged.Parent) return;
            switch (pDirection)
            {
                case 1: //up
                    {
                        // Up at index 0, or down at the last index, does nothing. Otherwise the
                        // element and its node each shift by one, for example from 3 to 2.
                        int lIndexOfDragged = lDragged.Parent.Children.IndexOf(lDragged);
                        if (lIndexOfDragged <= 0) break;
                        lDragged.Parent.Children.Remove(lDragged);
                        lDragged.Parent.Children.Insert(lIndexOfDragged - 1, lDragged);
                        int lIndexOfDraggedTreeNode = lDraggedParentTreeNode.Nodes.IndexOf(pNode);
                        lDraggedParentTreeNode.Nodes.Remove(pNode);
                        lDraggedParentTreeNode.Nodes.Insert(lIndexOfDraggedTreeNode - 1, pNode);
                    }
                    break;
                case 2: //down
                    {
                        int lIndexOfDragged = lDragged.Parent.Children.IndexOf(lDragged);
                        if (lIndexOfDragged >= lDragged.Parent.Children.Count - 1) break;
                        lDragged.Parent.Children.Remove(lDragged);
                        lDragged.Parent.Children.Insert(lIndexOfDragged + 1, lDragged);
                        int lIndexOfDraggedTreeNode = lDraggedParentTreeNode.Nodes.IndexOf(pNode);
                        lDraggedParentTreeNode.Nodes.Remove(pNode);
                        lDraggedParentTreeNode.Nodes.Insert(lIndexOfDraggedTreeNode + 1, pNode);
                    }
                    break;
                case 3: //first
                    {
                        lDragged.Parent.Children.Remove(lDragged);
                        lDragged.Parent.Children.Insert(0, lDragged);
                        lDraggedParentTreeNode.Nodes.Remove(pNode);
                        lDraggedParentTreeNode.Nodes.Insert(0, pNode);
                    }
                    break;
                case 4: //last
                    {
                        lDragged.Parent.Children.Remove(lDragged);
                        lDragged.Parent.Children.Add(lDragged);
                        lDraggedParentTreeNode.Nodes.Remove(pNode);
                        lDraggedParentTreeNode.Nodes.Add(pNode);
                    }
                    break;
                case 5: //sort
                    {
                        // Bubble sort by displayed name using string.CompareTo. Each pass finds
                        // the first pair out of order, moves the earlier node down one with
                        // MoveNode(…, 2), and starts over until a full pass finds none. Indexing
                        // Nodes by the Children index relies on both lists sharing one order.
                        // Names C, A, B become A, C, B and then A, B, C.
                        bool lDone = false;
                        while (!lDone)
                        {
                            lDone = true;
                            for (int i = 1; i < lDragged.Parent.Children.Count; i++)
                            {
                                string lName1 = lDragged.Parent.Children[i - 1].DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES);
                                string lName2 = lDragged.Parent.Children[i].DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES);
                                if (lName1.CompareTo(lName2) > 0)
                                {
                                    MoveNode(lDraggedParentTreeNode.Nodes[i - 1], 2);
                                    lDone = false;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Creates a folder through its own dialog; Cancel changes nothing. A folder created under
        /// a folder whose image index is 12 is given 12 as well. The new folder is marked changed,
        /// both it and its parent are flagged expanded, it is added to the parent's children, and
        /// its node is built under overNode.
        /// </summary>
        private void NewFolder(PPLElement elemOver, TreeNode overNode)
        {
            PPLCatalogFolder lNewFolder = new PPLCatalogFolder(cPPLMain.cSchema);
            if (lNewFolder.CreateNewElementFromScratchOrSubstitute(cPPLMain, true) == DialogResult.OK)
            {
                if (elemOver is PPLCatalogFolder)
                {
                    PPLCatalogFolder lOverFolder = (PPLCatalogFolder)elemOver;
                    if (lOverFolder.ImageIndex(cPPLMain, PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES) == 12)
                    {
                        lNewFolder.cImageIndex = 12; //catalog folder
                    }
                }
                lNewFolder.HasChanged = true;
                elemOver.Children.Add(lNewFolder);
                lNewFolder.Parent = elemOver;
                lNewFolder.TreeNodeExpanded = true;
                elemOver.TreeNodeExpanded = true;
                lNewFolder.BuildTreeView(overNode.Nodes, PPLElement.DISPLAY_NAME_MODE.WITH_SIGN_VALUES, cPPLMain);
                overNode.Expand();
                SetCatalogImageIndexes(overNode);
            }
        }

        /// <summary>
        /// Only folders can be renamed. The dialog starts with the current name and is disposed by
        /// the using block.
        /// </summary>
        private void RenameFolder(PPLElement elemOver, TreeNode overNode)
        {
            if (elemOver == null) return;
            if (!(elemOver is PPLCatalogFolder)) return;
            using (PPLNewCatalogFolderForm lForm = new global::PPL_Lib.PPLNewCatalogFolderForm())
            {
                lForm.Text = "Rename Catalog Folder";
                PPLCatalogFolder lCatalogFolder = (PPLCatalogFolder)elemOver;
                string lOrigName = lCatalogFolder.Name;
                lForm.folderNameTextBox.Text = lCatalogFolder.Name;
                cPPLMain.SetToolFormPosition(lForm);
                if (lForm.ShowDialog() == DialogResult.OK)
                {
                    // The entry is trimmed. A blank entry is refused with a message and the
                    // original name is kept, though the folder is still marked changed.
                    Name = lForm.folderNameTextBox.Text.Trim();
                    if (Name.Length < 1)
                    {
                        PPLMessageBox.Show("Blank name is not allowed", "Not Allowed");
                        Name = lOrigName;
                    }
                    lCatalogFolder.Name = Name;
                    lCatalogFolder.HasChanged = true;
                    //NODISPLAYNAME
                    overNode.Text = elemOver.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES);
                    overNode.ImageIndex = elemOver.ImageIndex(cPPLMain, PPLElement.DISPLAY_NAME_MODE.WITH_SIGN_VALUES);
                    overNode.SelectedImageIndex = overNode.ImageIndex;
                }
            }
        }

        /// <summary>
        /// Folders need confirmation unless catalog maintenance mode is on; other elements are
        /// removed at once. Parent is used without a null check, so callers pass elements that have
        /// one. A folder parent is marked changed, and then the element leaves its parent's
        /// Children and its node leaves the tree.
        /// </summary>
        private void DeleteItem(PPLElement elemOver, TreeNode overNode)
        {
            if (elemOver is PPLCatalogFolder)
            {
                if (!Cell.gCatalogMaintenanceMode)
                {
                    if (PPLWarningPrompt.Show("Are you sure you wish to remove " + elemOver.GetSchemaKey() + "\""
                        + elemOver.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES)
                        + "\"?\n\nThis operation is permanent and cannot be undone!",
                        "Remove?", MessageBoxButtons.YesNo, PPLWarningPrompt.MESSAGE_ID.ARE_YOU_SURE_DELETE_CATALOG,
                        DialogResult.Yes) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }
            if (elemOver.Parent is PPLCatalogFolder)
            {
                PPLCatalogFolder lFolderParent = (PPLCatalogFolder)(elemOver.Parent);
                lFolderParent.HasChanged = true;
            }
            elemOver.Parent.Children.Remove(elemOver);
            overNode.Remove();
        }
        /// <summary>
        /// Chooses the template family from the root's displayed name, upper-cased and trimmed.
        /// "PIT_PR_CONFIG" gives PIT_PR and "PENGS" gives PENGS. Anything else, such as "Simple",
        /// "LoadCalc" or "OCALC_LE", gives OCALC_LE. cRootElement must already be set.
        /// </summary>
        private CONFIG_TYPE ConfigType
        {
            get
            {
                string lRootTag = cRootElement.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES).ToUpper().Trim();
                if (lRootTag.StartsWith("PIT")) return CONFIG_TYPE.PIT_PR;
                if (lRootTag.StartsWith("PEN")) return CONFIG_TYPE.PENGS;
                return CONFIG_TYPE.OCALC_LE;
            }
        }
        /// <summary>
        /// Builds the grid schema for ConfigKey with five attributes: Name, Height, Measure From
        /// (Tip or Groundline), Symbol Color and Symbol Text. Name is read-only for PIT_PR roots,
        /// so in that family folders cannot be renamed from the grid, though tree label editing
        /// still renames them.
        /// </summary>
        public PPLSchema BuildObjectSchema()
        {
            PPLSchema lCustomLoadSchema = new PPLSchema();
            PPLGridModel.Object lObject = new PPLGridModel.Object();
            PPLGridModel.Attribute lAttribute = null;
            lObject.cObjectName = ConfigKey.SchemaKey;
            lObject.cLabelColor = System.Drawing.Color.LightYellow;
            lAttribute = lObject.AddAttrDef("Name", "Name", PPLGridModel.Attribute.ATTR_TYPE.STRING, 10);
            if (ConfigType == CONFIG_TYPE.PIT_PR)
            {
                lAttribute.ReadOnly = true;
            }
            // Stored heights are in inches, as SHeight and the "240" default show. The attribute
            // is tagged with INCHES display units and captioned in feet.
            lAttribute = lObject.AddAttrDef("Height", "Height", PPLGridModel.Attribute.ATTR_TYPE.DOUBLE, 10);
            lAttribute.cDisplayUnits = PPLGridModel.Attribute.DISPLAY_UNITS.INCHES;
            lAttribute.cFormat = "0.00";
            lAttribute.DisplayedName = "Height (ft)";
            lAttribute = lObject.AddAttrDef("Measure From", "Measure From", PPLGridModel.Attribute.ATTR_TYPE.ENUMERATION, 10);
            lAttribute.AddEnumValue("Tip", "Tip");
            lAttribute.AddEnumValue("Groundline", "Groundline");
            lAttribute.cDefaultValue = "Groundline";
            lAttribute.DisplayedName = "Measure From";
            lAttribute = lObject.AddAttrDef("Symbol Color", "Symbol Color", PPLGridModel.Attribute.ATTR_TYPE.COLOR, 10);
            lAttribute.cDefaultValue = System.Drawing.Color.Red.ToString();
            lAttribute.DisplayedName = "Symbol Color";
            lAttribute = lObject.AddAttrDef("Symbol Text", "Symbol Text", PPLGridModel.Attribute.ATTR_TYPE.STRING, 10);
            lAttribute.cDefaultValue = "S";
            lAttribute.DisplayedName = "Symbol Text";
            lCustomLoadSchema.Model.cObjects.Add(ConfigKey.SchemaKey, lObject);
            return lCustomLoadSchema;
        }

        /// <summary>
        /// Returns the element's stored value for pLabel. When none is stored, the default is
        /// written back first, so the first read seeds the store. An empty string counts as a
        /// stored value.
        /// </summary>
        public string ReadFromWS(PPLElement pElem, string pLabel, string pDefault)
        {
            string lValue = pElem.ReadWorkingDataStore(pLabel);
            if (lValue == null)
            {
                WriteToWS(pElem, pLabel, pDefault);
                lValue = pDefault;
            }
            return lValue;
        }

        /// <summary>
        /// Every working-store write in this form goes through this method.
        /// </summary>
        public void WriteToWS(PPLElement pElem, string pLabel, string pValue)
        {
            pElem.WriteWorkingDataStore(pLabel, pValue);
        }

        /// <summary>
        /// Rebuilds the grid from all selected nodes except top-level ones. Non-folder elements are
        /// shown directly against the main schema model. A folder gets a ConfigKey proxy only when
        /// its parent, grandparent and great-grandparent are all folders. In root &gt; LoadCase
        /// &gt; Spans &gt; Primary, Primary qualifies, while Spans, whose great-grandparent is
        /// null, does not.
        /// </summary>
        private void pplTreeBase1_AfterSelect(object sender
            , TreeViewEventArgs e)
        {
            // Layout is suspended and the grid cleared before anything is added, and the grids are
            // laid out once at the end.
            pplGridPanel1.SuspendLayout();
            pplGridPanel1.Clear();
            foreach (TreeNode lTreeNode in this.pplTreeBase1.SelectedNodes)
            {
                if (lTreeNode.Tag is PPLElement && !this.pplTreeBase1.Nodes.Contains(lTreeNode))
                {
                    PPLElement lElement = lTreeNode.Tag as PPLElement;
                    if (lElement is PPLCatalogFolder)
                    {
                        if (lElement.Parent is PPLCatalogFolder
                            && lElement.Parent.Parent is PPLCatalogFolder
                            && lElement.Parent.Parent.Parent is PPLCatalogFolder)
                        {
                            if (cConfigSchema == null)
                            {
                                cConfigSchema = BuildObjectSchema();
                            }
                            // The proxy points back at the folder and borrows the folder's parent
                            // without being added to its Children. Its values come from the
                            // working store, and defaults such as Height "240" are seeded on first
                            // view.
                            ConfigKey lKey = new ConfigKey(cConfigSchema);
                            lKey.Parent = lElement.Parent;
                            lKey.cFolder = lElement as PPLCatalogFolder;
                            lKey.SetValue("Name", lKey.cFolder.Name);
                            lKey.SetValue("Height", Convert.ToDouble(ReadFromWS(lKey.cFolder, "Height", "240")));
                            lKey.SetValue("Measure From", ReadFromWS(lKey.cFolder, "Measure From", "Groundline"));
                            lKey.SetValue("Symbol Color", ReadFromWS(lKey.cFolder, "Symbol Color", ColorToString(System.Drawing.Color.Red)));
                            lKey.SetValue("Symbol Text", ReadFromWS(lKey.cFolder, "Symbol Text", "S"));
                            lKey.AddToDEP(pplGridPanel1, false);
                        }
                    }
                    else
                    {
                        pplGridPanel1.cModel = this.cPPLMain.cSchema.Model;
                        lElement.AddToDEP(pplGridPanel1, false);
                    }
                }
            }
            pplGridPanel1.LayoutGrids();
            pplGridPanel1.ResumeLayout();
        }

        /// <summary>
        /// Uses the Color type converter, so Color.Red becomes "Red".
        /// </summary>
        private string ColorToString(Color pColor)
        {
            TypeConverter lConverter = TypeDescriptor.GetConverter(pColor);
            return lConverter.ConvertToString(pColor);
        }

        /// <summary>
        /// Runs after grid edits. For a ConfigKey, a changed Name renames the folder, clears its
        /// description override, marks it changed and updates its node's text. The other four
        /// values are then written to the folder's working store whether or not they changed.
        /// </summary>
        private void pplGridPanel1_EditCompleted(object sender, PPLGridPanel.EditCompleteData pECD)
        {
            foreach (PPLElement lElem in pECD.cElementsEdited)
            {
                if (lElem is ConfigKey)
                {
                    ConfigKey lKey = lElem as ConfigKey;
                    if (lElem.GetValueAndConvertToString("Name") != lKey.cFolder.Name)
                    {
                        lKey.cFolder.Name = lElem.GetValueAndConvertToString("Name");
                        lKey.cFolder.cDescriptionOverride = string.Empty;
                        lKey.cFolder.HasChanged = true;
                        TreeNode lFolderNode = FindTreeNode(lKey.cFolder, this.pplTreeBase1.Nodes);
                        if (lFolderNode != null)
                        {
                            lFolderNode.Text = lKey.cFolder.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES);
                        }
                    }
                    WriteToWS(lKey.cFolder, "Height", lElem.GetValueAndConvertToString("Height"));
                    WriteToWS(lKey.cFolder, "Measure From", lElem.GetValueAndConvertToString("Measure From"));
                    WriteToWS(lKey.cFolder, "Symbol Color", lElem.GetValueAndConvertToString("Symbol Color"));
                    WriteToWS(lKey.cFolder, "Symbol Text", lElem.GetValueAndConvertToString("Symbol Text"));
                }
                // Refreshes the edited element's node. A ConfigKey is never a node's Tag, so this
                // lookup finds nothing for it; its folder node was updated above.
                TreeNode lNode = FindTreeNode(lElem, this.pplTreeBase1.Nodes);
                if (lNode != null)
                {
                    //NODISPLAYNAME
                    lNode.Text = lElem.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES);
                    lNode.ImageIndex = lNode.SelectedImageIndex
                        = lElem.ImageIndex(cPPLMain, PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES);
                }
            }
        }
        /// <summary>
        /// Collapsing any node clears the tree's selection.
        /// </summary>
        private void pplTreeBase1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            this.pplTreeBase1.SelectedNode = null;
        }
        /// <summary>
        /// Shows an info tip only when the catalog info-tips menu option is checked and the cursor
        /// is on the square just left of a node's bounds. That square is as wide as the node is
        /// tall: bounds starting at X=40 with height 15 give X 25 to 39. Moving off that square, or
        /// off all nodes, closes any tip.
        /// </summary>
        private void pplTreeBase1_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (cPPLMain.catalogInfoTipsEnabledToolStripMenuItem.Checked)
            {
                TreeView lTreeView = (TreeView)sender;
                TreeNode lNodeOver = lTreeView.GetNodeAt(e.Location);
                if (lNodeOver != null)
                {
                    // check whether the cursor is on the keytip glyph
                    Rectangle lKeyTipGlyphRectangle = lNodeOver.Bounds;
                    lKeyTipGlyphRectangle.Width = lKeyTipGlyphRectangle.Height;
                    lKeyTipGlyphRectangle.X -= lKeyTipGlyphRectangle.Width;

                    // cursor is not over the key tip glyph
                    if (!lKeyTipGlyphRectangle.Contains(e.Location))
                    {
                        lNodeOver = null;
                        if (cInfoTip.DisplayedElement != null)
                        {
                            cInfoTipPopup.Close();
                            cInfoTip.DisplayedElement = null;
                        }
                    }
                }
                else if (cInfoTip.DisplayedElement != null)
                {
                    cInfoTipPopup.Close();
                    cInfoTip.DisplayedElement = null;
                }
                if (lNodeOver != null)
                {
                    if (lNodeOver.Tag == null)
                    {
                        if (cInfoTip.DisplayedElement != null)
                        {
                            cInfoTipPopup.Close();
                            cInfoTip.DisplayedElement = null;
                            return;
                        }
                    }
                    else if (lNodeOver.Tag is PPLElement)
                    {
                        PPLElement lTag = (PPLElement)lNodeOver.Tag;
                        // Folders never get a tip.
                        if (lTag is PPLCatalogFolder)
                        {
                            if (cInfoTip.DisplayedElement != null)
                            {
                                cInfoTipPopup.Close();
                                return;
                            }
                        }
                        else
                        {
                            // The popup is rebuilt only when the element changes, so moving within
                            // the same square leaves it open.
                            if (lTag != cInfoTip.DisplayedElement)
                            {
                                if (cInfoTip.DisplayedElement != null)
                                {
                                    cInfoTipPopup.Close();
                                }
                                // suppress cBuryDepth field
                                cInfoTip.cBuryDepth = 0;

                                cInfoTip.DisplayedElement = lTag;
                                cInfoTipPopup.Size = cInfoTip.CalculateSize();
                                // The tip is placed 8 px right of and 10 px below the cursor. It
                                // flips to the left or above, offset by its own size, when PPLMain
                                // reports that the cursor is not on the left or not at the top.
                                int lX = e.X + 8;
                                int lY = e.Y + 10;
                                if (!cPPLMain.CursorOnLeft())
                                {
                                    lX = e.X - (cInfoTipPopup.Size.Width + 8);
                                }
                                if (!cPPLMain.CursorOnTop())
                                {
                                    lY = e.Y - (cInfoTipPopup.Size.Height + 10);
                                }
                                cInfoTipPopup.Show(pplTreeBase1, lX, lY);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes any visible tip when the mouse leaves the tree.
        /// </summary>
        private void pplTreeBase1_MouseLeave(object sender, EventArgs e)
        {
            if (cInfoTip.DisplayedElement != null)
            {
                cInfoTipPopup.Close();
                cInfoTip.DisplayedElement = null;
            }
        }

        /// <summary>
        /// e.Label is null when editing ended without a new label. A folder label sets the folder's
        /// name, and a blank one is refused. Any other element gets its description override set,
        /// and its nearest folder ancestor is marked changed if the element is in a catalog. The
        /// node text is then recomputed from the element.
        /// </summary>
        private void pplTreeBase1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label == null) return;
            if (e.Node.Tag is PPLElement)
            {
                if (e.Node.Tag is PPLCatalogFolder)
                {
                    PPLCatalogFolder lFolder = (PPLCatalogFolder)e.Node.Tag;
                    if (e.Label.Trim() == string.Empty)
                    {
                        PPLMessageBox.Show("Blank name not allowed for folders.", "Blank");
                        e.CancelEdit = true;
                        return;
                    }
                    lFolder.Name = e.Label.Trim();
                    lFolder.cDescriptionOverride = string.Empty;
                    lFolder.HasChanged = true;
                    //NODISPLAYNAME
                    e.Node.Text = lFolder.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES);
                }
                else
                {
                    PPLElement lElem = (PPLElement)e.Node.Tag;
                    lElem.cDescriptionOverride = e.Label.Trim();
                    if (lElem.IsInCatalog())
                    {
                        for (PPLElement lCatElem = lElem; lCatElem != null; lCatElem = lCatElem.Parent)
                        {
                            if (lCatElem is PPLCatalogFolder)
                            {
                                PPLCatalogFolder lCatalogFolder = lCatElem as PPLCatalogFolder;
                                lCatalogFolder.HasChanged = true;
                                break;
                            }
                        }
                    }
                    //NODISPLAYNAME
                    e.Node.Text = lElem.DisplayedName(PPLElement.DISPLAY_NAME_MODE.WO_SIGN_VALUES);
                }
            }
            // The edit is always cancelled, so the TreeView does not overwrite the recomputed text
            // with the raw label that was typed.
            e.CancelEdit = true;
        }

        /// <summary>
        /// A double-click starts label editing on the selected node if it carries an element.
        /// </summary>
        private void pplTreeBase1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (pplTreeBase1.SelectedNode != null && pplTreeBase1.SelectedNode.Tag is PPLElement)
            {
                PPLElement lElement = pplTreeBase1.SelectedNode.Tag as PPLElement;
                pplTreeBase1.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Returns a new, empty folder built against the main schema and not yet attached to a
        /// parent.
        /// </summary>
        PPLCatalogFolder MakeFolder(string pName)
        {
            PPLCatalogFolder lFolder = new PPLCatalogFolder(cPPLMain.cSchema);
            lFolder.Name = pName;
            return lFolder;
        }

        /// <summary>
        /// The six template handlers differ only in root name and flags. The PIT menus pass
        /// pPitPrModel as true and the others false, and "With Placeholders" passes
        /// pAddPlaceholders as true. Outside the matched domain the root names change, which also
        /// changes ConfigType, because "Simple" and "LoadCalc" both give OCALC_LE.
        /// </summary>
        private void prepopulatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string lRootName = "PIT_PR_CONFIG";
            if (!IsGalrovikDomain)
            {
                lRootName = "Simple";
            }
            MakeModel(lRootName, true, true);
        }

        private void foldersOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string lRootName = "PIT_PR_CONFIG";
            if (!IsGalrovikDomain)
            {
                lRootName = "Simple";
            }
            MakeModel(lRootName, false, true);
        }

        private void withPlaceholdersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string lRootName = "PENGS";
            if (!IsGalrovikDomain)
            {
                lRootName = "LoadCalc";
            }
            MakeModel(lRootName, true, false);
        }

        private void foldersOnlyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string lRootName = "PENGS";
            if (!IsGalrovikDomain)
            {
                lRootName = "LoadCalc";
            }
            MakeModel(lRootName, false, false);
        }

        private void withPlaceholdersToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string lRootName = "OCALC_LE";
            MakeModel(lRootName, true, false);
        }

        private void foldersOnlyToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            string lRootName = "OCALC_LE";
            MakeModel(lRootName, false, false);
        }

        /// <summary>
        /// Converts feet to whole inches as a string: 1 gives "12", 5 "60", 17 "204", 18 "216", 20
        /// "240" and 24 "288".
        /// </summary>
        private string SHeight(double pHeightInFt)
        {
            return Math.Round(pHeightInFt * 12).ToString();
        }

        /// <summary>
        /// Replaces the current model with a template: root &gt; LoadCase holding an environment
        /// and the Spans, Drops, Equipment and Guys folders, plus root &gt; Poles holding WoodPoles
        /// and ManufacturedPoles. Each load, drop and equipment folder gets Height, Measure From,
        /// Symbol Color and Symbol Text in its working store. The tree is rebuilt once at the end
        /// and fully expanded.
        /// </summary>
        private void MakeModel(string pRootTag, bool pAddPlaceholders, bool pPitPrModel)
        {
            // The cached ConfigKey schema depends on the root name, so it is dropped.
            cConfigSchema = null;
            // This BeginUpdate is matched by the EndUpdate after the tree is rebuilt at the end.
            pplTreeBase1.BeginUpdate();
            pplTreeBase1.Nodes.Clear();
            TreeNode lTreeNodeCatalogRoot = new TreeNode();
            List<string> lLoadEquipment;
            List<string> lReceptacleDescriptions;
            // PIT templates use Power High, Power Low and Comms; the others use Primary, Secondary
            // and Comms. Both use the same drop names.
            if (pPitPrModel)
            {
                // PIT PR names
                lLoadEquipment = new List<string>()
                {
                    "Power High", "Power Low", "Comms"
                };
                lReceptacleDescriptions = new List<string>()
                {
                    "Service Drop", "Comm Drop"
                };
            }
            else
            {
                // LoadCalc names
                lLoadEquipment = new List<string>()
                {
                    "Primary", "Secondary", "Comms"
                };
                lReceptacleDescriptions = new List<string>()
                {
                    "Service Drop", "Comm Drop"
                };
            }
            // Size labels for placeholders: each span folder gets five and each equipment folder
            // three.
            List<string> lSpanDescriptions = new List<string>()
            {
                "XS", "S", "M","L", "XL"
            };
            List<string> lEquip = new List<string>()
            {
                "S", "M","L"
            };
            cRootElement = MakeFolder(pRootTag);
            PPLCatalogFolder Config = MakeFolder("LoadCase");
            cRootElement.AddChild(Config);
            Config.AddChild(new PPLEnvironment(cPPLMain.cSchema));
            PPLCatalogFolder Spans = MakeFolder("Spans");
            Config.AddChild(Spans);
            foreach (string lLoadType in lLoadEquipment)
            {
                PPLCatalogFolder f = MakeFolder(lLoadType);
                // Defaults are chosen by substring. "High" gets 1 ft from the tip and "Low" 5 ft
                // from the tip. Anything else, Primary and Secondary included, gets 18 ft from
                // groundline with the green "C" symbol.
                if (lLoadType.Contains("High"))
                {
                    WriteToWS(f, "Height", SHeight(1));
                    WriteToWS(f, "Measure From", "Tip");
                    WriteToWS(f, "Symbol Color", ColorToString(System.Drawing.Color.Red));
                    WriteToWS(f, "Symbol Text", "P");
                }
                else if (lLoadType.Contains("Low"))
                {
                    WriteToWS(f, "Height", SHeight(5));
                    WriteToWS(f, "Measure From", "Tip");
                    WriteToWS(f, "Symbol Color", ColorToString(System.Drawing.Color.Blue));
                    WriteToWS(f, "Symbol Text", "S");
                }
                else //comms
                {
                    WriteToWS(f, "Height", SHeight(18));
                    WriteToWS(f, "Measure From", "Groundline");
                    WriteToWS(f, "Symbol Color", ColorToString(System.Drawing.Color.Green));
                    WriteToWS(f, "Symbol Text", "C");
                }

                Spans.AddChild(f);
                // Each placeholder is a new span whose description override reads, for example,
                // "XS - Placeholder". A later replace through FixName keeps the "XS" part.
                if (pAddPlaceholders)
                {
                    foreach (string lSpanType in lSpanDescriptions)
                    {
                        PPLSpan lSpanClone = new PPLSpan(cPPLMain.cSchema);
                        lSpanClone.cDescriptionOverride = lSpanType + " - Placeholder";
                        f.AddChild(lSpanClone);
                    }
                }
            }
            {
                PPLCatalogFolder Receptacles = MakeFolder("Drops");
                Config.AddChild(Receptacles);
                foreach (string lReceptancleDescription in lReceptacleDescriptions)
                {
                    PPLCatalogFolder f = MakeFolder(lReceptancleDescription);
                    // "Service Drop" contains "Serv" and gets 20 ft with a yellow "S"; any other
                    // drop gets 17 ft with a light green "C".
                    if (lReceptancleDescription.Contains("Serv"))
                    {
                        WriteToWS(f, "Height", SHeight(20));
                        WriteToWS(f, "Measure From", "Groundline");
                        WriteToWS(f, "Symbol Color", ColorToString(System.Drawing.Color.Yellow));
                        WriteToWS(f, "Symbol Text", "S");
                    }
                    else
                    {
                        WriteToWS(f, "Height", SHeight(17));
                        WriteToWS(f, "Measure From", "Groundline");
                        WriteToWS(f, "Symbol Color", ColorToString(System.Drawing.Color.LightGreen));
                        WriteToWS(f, "Symbol Text", "C");
                    }
                    Receptacles.AddChild(f);
                    if (pAddPlaceholders)
                    {
                        foreach (string lSpanType in lSpanDescriptions)
                        {
                            PPLSpan lSpanClone = new PPLSpan(cPPLMain.cSchema);
                            lSpanClone.cDescriptionOverride = lSpanType + " - Placeholder";
                            f.AddChild(lSpanClone);
                        }
                    }
                }
            }
            {
                PPLCatalogFolder lEquipment = MakeFolder("Equipment");
                Config.AddChild(lEquipment);
                {
                    // Only PIT templates have a Transformer folder.
                    if (pPitPrModel)
                    {
                        PPLCatalogFolder lTransformer = MakeFolder("Transformer");
                        WriteToWS(lTransformer, "Height", SHeight(4));
                        WriteToWS(lTransformer, "Measure From", "Tip");
                        WriteToWS(lTransformer, "Symbol Color", ColorToString(System.Drawing.Color.LightGray));
                        WriteToWS(lTransformer, "Symbol Text", "T");
                        lEquipment.AddChild(lTransformer);
                        if (pAddPlaceholders)
                        {
                            foreach (string lEquipType in lEquip)
                            {
                                PPLTransformer lTransformerClone = new PPLTransformer(cPPLMain.cSchema);
                                lTransformerClone.cDescriptionOverride = lEquipType + " - Placeholder";
                                lTransformer.AddChild(lTransformerClone);
                            }
                        }
                    }
                    {
                        PPLCatalogFolder lStreetlight = MakeFolder("Streetlight");
                        WriteToWS(lStreetlight, "Height", SHeight(24));
                        WriteToWS(lStreetlight, "Measure From", "Groundline");
                        WriteToWS(lStreetlight, "Symbol Color", ColorToString(System.Drawing.Color.Orange));
                        WriteToWS(lStreetlight, "Symbol Text", "L");
                        lEquipment.AddChild(lStreetlight);
                        // Streetlight placeholders are added whether or not pAddPlaceholders is
                        // set.
                        foreach (string lEquipType in lEquip)
                        {
                            PPLStreetlight lStreetlightClone = new PPLStreetlight(cPPLMain.cSchema);
                            lStreetlightClone.cDescriptionOverride = lEquipType + " - Placeholder";
                            lStreetlight.AddChild(lStreetlightClone);
                        }
                    }
                }
                {
                    PPLCatalogFolder Guy = MakeFolder("Guys");
                    Config.AddChild(Guy);
                    {
                        // A notes element with the text "Use default guy set" is the only item in
                        // the Guys folder.
                        PPLNotes lDefaultGuying = new PPLNotes(cPPLMain.cSchema);
                        lDefaultGuying.cDescriptionOverride = "Use default guy set";
                        Guy.AddChild(lDefaultGuying);
                        {
                            PPLCatalogFolder Poles = MakeFolder("Poles");
                            cRootElement.AddChild(Poles);
                            {
                                PPLCatalogFolder lWoodPoles = MakeFolder("WoodPoles");
                                Poles.AddChild(lWoodPoles);
                                {
                                    // The RichTextBox converts the plain note text to RTF for the
                                    // notes element's Contents value; the using block disposes it.
                                    using (RichTextBox lRichTextBox = new RichTextBox())
                                    {
                                        lRichTextBox.AppendText("//must be \"ANSI\", \"CSA\", or \"NONE\"");
                                        lDefaultGuying = new PPLNotes(cPPLMain.cSchema);
                                        lDefaultGuying.cDescriptionOverride = "Use standard ANSI pole set";
                                        lDefaultGuying.SetValue("Contents", lRichTextBox.Rtf);
                                        lWoodPoles.AddChild(lDefaultGuying);
                                    }
                                    {
                                        PPLCatalogFolder lManufacturedPoles = MakeFolder("ManufacturedPoles");
                                        Poles.AddChild(lManufacturedPoles);
                                        lDefaultGuying = new PPLNotes(cPPLMain.cSchema);
                                        lDefaultGuying.cDescriptionOverride = "Place manufactured poles here";
                                        lManufacturedPoles.AddChild(lDefaultGuying);
                                        // The tree is built under a throwaway root node, and each
                                        // top node is given folder images and moved into the tree.
                                        cRootElement.BuildTreeView(lTreeNodeCatalogRoot.Nodes, PPLElement.DISPLAY_NAME_MODE.WITH_SIGN_VALUES, cPPLMain);
                                        foreach (TreeNode lNode in lTreeNodeCatalogRoot.Nodes)
                                        {
                                            SetCatalogImageIndexes(lNode);
                                            pplTreeBase1.Nodes.Add(lNode);
                                        }
                                        pplTreeBase1.EndUpdate();
                                        pplTreeBase1.ExpandAll();
                                        pplTreeBase1.Invalidate();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Path of the file last loaded or saved. It is kept in the toolbar label so it stays
        /// visible.
        /// </summary>
        private string cLoadedPath
        {
            get
            {
                return loadedPath.Text;
            }
            set
            {
                loadedPath.Text = value;
            }
        }
        /// <summary>
        /// Loads an .lccfg file. The LoadCalc Schema is restored from XML and its embedded
        /// reference catalog is decoded into the tree. The directory is remembered in PPLRegistry,
        /// starting from the temp path the first time. Errors appear in a message box.
        /// </summary>
        private void loadConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            errorList.Items.Clear();
            try
            {
                using (OpenFileDialog lLoadConfig = new global::System.Windows.Forms.OpenFileDialog())
                {
                    lLoadConfig.Filter = "Configuration (.lccfg)|*.lccfg";
                    lLoadConfig.Title = "Load Configuration";
                    lLoadConfig.InitialDirectory = PPLMain.PPLRegistry.GetValueString("LoadCalcConfigPath", "Last", Path.GetTempPath());
                    if (lLoadConfig.ShowDialog() == DialogResult.OK)
                    {
                        PPLMain.PPLRegistry.SetValue("LoadCalcConfigPath", "Last", Path.GetDirectoryName(lLoadConfig.FileName));
                        Schema lSchema = new Schema();
                        using (XmlReader lXmlReader = XmlReader.Create(lLoadConfig.FileName))
                        {
                            SerializationReaderXml lSRX = new LoadCalc.SerializationReaderXml(lXmlReader);
                            lSchema.Restore(lSRX);
                            StringToCatalog(lSchema.cReferenceCatalog);
                            cLoadedPath = lLoadConfig.FileName;
                        }
                        // StringToCatalog expands every node, so the saved expansion flags are
                        // applied afterwards to collapse the ones stored as collapsed.
                        foreach (TreeNode lTreeNode in pplTreeBase1.Nodes)
                        {
                            RestoreExpansionState(lTreeNode);
                        }
                    }
                }
            }
            catch (Exception lException)
            {
                PPLMessageBox.Show(lException.Message, "Error");
            }
        }

        /// <summary>
        /// Builds and saves the schema. Expansion state is copied into the elements first so it is
        /// carried in the catalog string. If the builder reports errors, their count is shown, each
        /// error is listed, and nothing is written.
        /// </summary>
        private void saveConfigurationAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode lTreeNode in pplTreeBase1.Nodes)
            {
                SaveExpansionState(lTreeNode);
            }
            errorList.Items.Clear();
            try
            {
                OCalcLE_SchemaBuilder lSchemaBuilder = new OCalcLE_SchemaBuilder(cPPLMain, cRootElement as PPLCatalogFolder);
                if (lSchemaBuilder.BuildSchema())
                {
                    Schema lSchema = lSchemaBuilder.cSchema;
                    // Order matters. The catalog is attached before the ID is derived, so the ID
                    // covers it, and Date is set afterwards, so the current time does not feed
                    // into the ID.
                    lSchema.cReferenceCatalog = CatalogToString();
                    lSchema.SchemaID = GetDeterministicSchemaGuid(lSchema);
                    lSchema.Date = DateTime.Now;
                    using (SaveFileDialog lSaveConfig = new SaveFileDialog())
                    {
                        lSaveConfig.Filter = "Configuration (.lccfg)|*.lccfg";
                        lSaveConfig.Title = "Save Configuration";
                        lSaveConfig.InitialDirectory = PPLMain.PPLRegistry.GetValueString("LoadCalcConfigPath", "Last", Path.GetTempPath());
                        if (lSaveConfig.ShowDialog() == DialogResult.OK)
                        {
                            PPLMain.PPLRegistry.SetValue("LoadCalcConfigPath", "Last", Path.GetDirectoryName(lSaveConfig.FileName));
                            // Any existing file is deleted before the writer creates the new one,
                            // which is UTF-8 XML indented by 4.
                            PPLMain.FileDelete(lSaveConfig.FileName);
                            using (XmlTextWriter lWriter = new XmlTextWriter(lSaveConfig.FileName, System.Text.Encoding.UTF8))
                            {
                                lWriter.Formatting = Formatting.Indented;
                                lWriter.Indentation = 4;
                                SerializationWriterXml lSWX = new LoadCalc.SerializationWriterXml(lWriter);
                                lSchema.Save(lSWX);
                                lWriter.Flush();
                            }
                            cLoadedPath = lSaveConfig.FileName;
                            PPLMessageBox.Show("Saved to " + lSaveConfig.FileName);
                        }
                    }
                }
                else
                {
                    PPLMessageBox.Show("Schema not constructed.  Errors encountered " + lSchemaBuilder.cErrors.Count.ToString());
                    foreach (string lError in lSchemaBuilder.cErrors)
                    {
                        errorList.Items.Add(lError);
                    }
                    return;

                }
            }
            catch (Exception lException)
            {
                PPLMessageBox.Show(lException.Message, "Error");
            }
        }

        /// <summary>
        /// Serializes cRootElement, wraps it in a "PPL" element of an XML document, gzips it and
        /// returns the bytes as Base64. StringToCatalog reverses each step and checks both element
        /// names.
        /// </summary>
        public string CatalogToString()
        {
            PPLSerializer lCatalog = new PPLSerializer("OCalcLE_Config");
            cRootElement.Serialize(lCatalog);
            using (MemoryStream lMemoryStream = new MemoryStream())
            {
                using (GZipStream lGZipStream = new GZipStream(lMemoryStream, CompressionLevel.Optimal))
                {
                    using (XmlTextWriter lXMLWriter = new XmlTextWriter(lGZipStream, System.Text.Encoding.UTF8))
                    {
                        lXMLWriter.Formatting = System.Xml.Formatting.Indented;
                        lXMLWriter.WriteStartDocument();
                        lXMLWriter.WriteStartElement("PPL");
                        lCatalog.SaveToXMLstream(lXMLWriter);
                        lXMLWriter.WriteEndElement();
                        lXMLWriter.WriteEndDocument();
                    }
                }
                // ToArray runs only after the GZip stream has been disposed, so its final block is
                // included; MemoryStream.ToArray still works after the stream is closed.
                lMemoryStream.Flush();
                return Convert.ToBase64String(lMemoryStream.ToArray());
            }
        }

        /// <summary>
        /// Decodes a Base64, gzipped catalog and rebuilds cRootElement and the tree. Malformed
        /// Base64 throws to the caller. XML and restore errors are shown in message boxes, and
        /// processing continues with whatever was loaded.
        /// </summary>
        public void StringToCatalog(string pString)
        {
            cRootElement = null;
            pplTreeBase1.Nodes.Clear();
            using (MemoryStream lMemoryStream = new MemoryStream(Convert.FromBase64String(pString)))
            {
                using (GZipStream lGZipStream = new GZipStream(lMemoryStream, CompressionMode.Decompress))
                {
                    PPLSerializer Catalog = new PPLSerializer("");
                    try
                    {
                        using (XmlTextReader lXMLReader = new XmlTextReader(lGZipStream))
                        {
                            // DTDs are refused while reading.
                            lXMLReader.DtdProcessing = DtdProcessing.Prohibit;
                            // Skips the declaration and whitespace to the first element, which
                            // must be "PPL". The next element must be "OCalcLE_Config", the name
                            // CatalogToString writes.
                            while (lXMLReader.NodeType != XmlNodeType.Element)
                            {
                                if (!lXMLReader.Read())
                                    throw new Exception("Unexpected end of XML");
                            }
                            if (lXMLReader.Name != "PPL")
                                throw new Exception("Expected \"PPL\" found \"" + lXMLReader.Name + "\"");
                            lXMLReader.Read();
                            while (lXMLReader.NodeType != XmlNodeType.Element)
                            {
                                if (!lXMLReader.Read())
                                    throw new Exception("Unexpected end of XML");
                            }
                            if (lXMLReader.Name != "OCalcLE_Config")
                                throw new Exception("Expected \"OCalcLE_Config\" found \"" + lXMLReader.Name + "\"");
                            Catalog.LoadFromXMLstream(lXMLReader);
                            lXMLReader.Close();
                        }
                    }
                    catch (Exception lExc)
                    {
                        PPLMessageBox.Show(lExc.Message, "Error loading catalog");
                    }
                    try
                    {
                        // A new root folder is passed the loaded serializer through Serialize, and
                        // the serializer is cleared afterwards.
                        cRootElement = new PPLCatalogFolder(cPPLMain.cSchema);
                        cRootElement.Serialize(Catalog);
                        Catalog.Clear();
                    }
                    catch (Exception lExc)
                    {
                        PPLMessageBox.Show(lExc.Message, "Error restoring catalog");
                    }
                }
            }
            // The tree is rebuilt under a throwaway root node and then fully expanded.
            TreeNode lTreeNodeCatalogRoot = new TreeNode();
            cRootElement.BuildTreeView(lTreeNodeCatalogRoot.Nodes, PPLElement.DISPLAY_NAME_MODE.WITH_SIGN_VALUES, cPPLMain);
            foreach (TreeNode lNode in lTreeNodeCatalogRoot.Nodes)
            {
                SetCatalogImageIndexes(lNode);
                pplTreeBase1.Nodes.Add(lNode);
            }
            pplTreeBase1.EndUpdate();
            pplTreeBase1.ExpandAll();
            pplTreeBase1.Invalidate();
        }


        /// <summary>
        /// Only validates. The list shows a timestamped success line or each builder error, and
        /// exceptions are listed there instead of in a dialog.
        /// </summary>
        private void compileConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                errorList.Items.Clear();
                OCalcLE_SchemaBuilder lSchemaBuilder = new OCalcLE_SchemaBuilder(cPPLMain, cRootElement as PPLCatalogFolder);
                if (lSchemaBuilder.BuildSchema())
                {
                    errorList.Items.Add("Schema built with no errors : " + DateTime.Now.ToString());
                }
                else
                {
                    foreach (string lError in lSchemaBuilder.cErrors)
                    {
                        errorList.Items.Add(lError);
                    }
                }
            }
            catch (Exception lException)
            {
                errorList.Items.Add("*** Error *** : " + lException.Message);
            }
        }

        /// <summary>
        /// Derives the schema ID from its own content. The schema is written as indented UTF-8 XML
        /// to memory and hashed with SHA-1, and the 20-byte digest is cut to its first 16 bytes to
        /// form a Guid. Identical serialized text always gives the same ID, including whatever
        /// SchemaID and Date the schema holds at that moment.
        /// </summary>
        private Guid GetDeterministicSchemaGuid(Schema pSchema)
        {
            using (MemoryStream lMemoryStream = new MemoryStream())
            {
                using (XmlTextWriter lWriter = new XmlTextWriter(lMemoryStream, System.Text.Encoding.UTF8))
                {
                    lWriter.Formatting = Formatting.Indented;
                    lWriter.Indentation = 4;
                    SerializationWriterXml lSWX = new LoadCalc.SerializationWriterXml(lWriter);
                    pSchema.Save(lSWX);
                    lWriter.Flush();
                }
                lMemoryStream.Flush();
                byte[] lHash = new SHA1CryptoServiceProvider().ComputeHash(lMemoryStream.ToArray());
                Array.Resize(ref lHash, 16);
                return new Guid(lHash);
            }
        }


        /// <summary>
        /// Uses the same build steps as Save, but writes to a temp file and opens the analysis form
        /// modally with that path.
        /// </summary>
        private void performAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            errorList.Items.Clear();
            try
            {
                OCalcLE_SchemaBuilder lSchemaBuilder = new OCalcLE_SchemaBuilder(cPPLMain, cRootElement as PPLCatalogFolder);
                if (lSchemaBuilder.BuildSchema())
                {
                    Schema lSchema = lSchemaBuilder.cSchema;
                    lSchema.cReferenceCatalog = CatalogToString();
                    lSchema.SchemaID = GetDeterministicSchemaGuid(lSchema);
                    lSchema.Date = DateTime.Now;
                    // GetTempFileName creates an empty temp file; the schema goes to that name
                    // with ".lccfg" appended, which is a separate file.
                    string lSchemaPath = Path.GetTempFileName() + ".lccfg";
                    using (XmlTextWriter lWriter = new XmlTextWriter(lSchemaPath, System.Text.Encoding.UTF8))
                    {
                        lWriter.Formatting = Formatting.Indented;
                        lWriter.Indentation = 4;
                        SerializationWriterXml lSWX = new LoadCalc.SerializationWriterXml(lWriter);
                        lSchema.Save(lSWX);
                        lWriter.Flush();
                    }
                    using (OCalcLE_Test.OCalcLE_Form lAnalysisForm = new OCalcLE_Test.OCalcLE_Form(false))
                    {
                        cPPLMain.SetToolFormPosition(lAnalysisForm);
                        lAnalysisForm.InitialSchemaPath = lSchemaPath;
                        lAnalysisForm.ShowDialog();
                    }
                }
                else
                {
                    PPLMessageBox.Show("Schema not constructed.  Errors encountered " + lSchemaBuilder.cErrors.Count.ToString());
                    foreach (string lError in lSchemaBuilder.cErrors)
                    {
                        errorList.Items.Add(lError);
                    }
                    return;

                }
            }
            catch (Exception lException)
            {
                PPLMessageBox.Show(lException.Message, "Error");
            }
        }

        /// <summary>
        /// Builds the schema and, on success, renders it through DocumentationWriter into a temp
        /// .txt file, which Process.Start opens with the program associated with .txt. Builder
        /// errors and exceptions go to the error list.
        /// </summary>
        private void dumpConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                errorList.Items.Clear();
                OCalcLE_SchemaBuilder lSchemaBuilder = new OCalcLE_SchemaBuilder(cPPLMain, cRootElement as PPLCatalogFolder);
                if (lSchemaBuilder.BuildSchema())
                {
                    errorList.Items.Add("Schema built with no errors : " + DateTime.Now.ToString());
                    DocumentationWriter lDW = new DocumentationWriter();
                    lSchemaBuilder.cSchema.Save(lDW);
                    String lFileName = Path.GetTempFileName()+".txt";
                    File.WriteAllText(lFileName, lDW.GetString());
                    Process.Start(lFileName);
                }
                else
                {
                    foreach (string lError in lSchemaBuilder.cErrors)
                    {
                        errorList.Items.Add(lError);
                    }
                }
            }
            catch (Exception lException)
            {
                errorList.Items.Add("*** Error *** : " + lException.Message);
            }
        }
        #endregion
    }
}
