using System;
// PPLPluginInterface.dll must be referenced in this project.
using PPL_Lib;
// RenvoNia.dll must be referenced in this project.
using RenvoNia;

// This demonstates some of the ways you can navigate the PPLObjects.
// It shows off PPLWoodPoleHelper, PPLInsulatorHelper and PPLSpanHelper

namespace OCalcProPlugin
{
	// Plugin class name must be "Plugin"
	public class Plugin : PPLPluginInterface
	{
		/// <summary>
		/// Stays null until AddToMenu runs; tsb_DropDownOpened checks for that and leaves the entry
		/// disabled.
		/// </summary>
		PPLMain cPPLMain = null;
		/// <summary>
		/// Only assigned inside AddToMenu, so the click and drop-down handlers assume AddToMenu has
		/// already run.
		/// </summary>
		System.Windows.Forms.ToolStripMenuItem cToolStripMenuItemButton = null;

		#region Member Variables and Properties



		/// <summary>
		/// MENU_SIMPLE makes the host call AddToMenu rather than AddForm.
		/// </summary>
		public PLUGIN_TYPE Type
		{
			get
			{
				// MUST be Button, Menu, or Form plugin.
				return PLUGIN_TYPE.MENU_SIMPLE;
			}
		}

		public string Name
		{
			get
			{
				// Also used as the menu text, the Description and the error-box titles, so
				// renaming changes all of them.
				return "Plugin Helper Demo";
			}
		}

		public string Description
		{
			get
			{
				// Description repeats Name because no separate text is kept.
				return Name;
			}
		}
		#endregion

		// This method is NOT NEEDED FOR THIS DEMO at all.
		public void AddForm(PPLMain pPPLMain)
		{
			// This is a menu type plugin so the AddForm function has no use.
			// Throw an exception in case this method is accidentally called.
			throw new NotImplementedException(Name + " is not a docked plugin.");
		}

		// Adds the menu entry for this plugin to the given tool strip.
		public void AddToMenu(PPLMain pPPLMain, System.Windows.Forms.ToolStrip pToolStrip)
		{
			// Keep the main handle so the click and drop-down handlers can reach the loaded
			// structure later.
			cPPLMain = pPPLMain;
			// Create button WITHOUT shortcut
			cToolStripMenuItemButton = new System.Windows.Forms.ToolStripMenuItem(Name);
			// lMenuIndex is the index where the item will be added.
			int lMenuIndex = 0;
			// If the type is ToolStripDropDownButton we're on the TOOLS button of O-Calc Pro.
			// Only add the option to that button.
			if (pToolStrip.Items[lMenuIndex] is System.Windows.Forms.ToolStripDropDownButton)
			{
				// tsb = Treat as ToolStripDropDownButton.
				System.Windows.Forms.ToolStripDropDownButton tsb = pToolStrip.Items[lMenuIndex] as System.Windows.Forms.ToolStripDropDownButton;
				// insert as child item at the location second to last.
				tsb.DropDownItems.Insert(tsb.DropDownItems.Count - 1, cToolStripMenuItemButton);
				// Insert a separator after this entry.
				tsb.DropDownItems.Insert(tsb.DropDownItems.Count - 1, new System.Windows.Forms.ToolStripSeparator());
				// When the drop down opens, enable or disable this entry.
				tsb.DropDownOpened += new EventHandler(tsb_DropDownOpened);
			}



			// When the menu is clicked on run the method button_Click.
			cToolStripMenuItemButton.Click += new EventHandler(button_Click);
		} // AddToMenu

		// Called when the menu option is clicked.
		// Run the method DoPluginOperation in a try/catch for any errors.
		void button_Click(object sender, EventArgs e)
		{
			try
			{
				// Any exception is caught and shown, so it never propagates into the host's menu
				// event handling.
				DoPluginOperation();
			}
			catch (Exception ea)
			{
				// Display the error in a message box.
				System.Windows.Forms.MessageBox.Show(ea.Message);
			}
		}

		// If used on the Tools menu of O-Calc Pro, disable the plugin if there is no structure loaded.
		void tsb_DropDownOpened(object sender, EventArgs e)
		{
			// assume initially you can't interact with O-Calc Pro and disable the menu
			bool bEnable = false;

			// If we have a handle to the main class
			if (cPPLMain != null)
			{
				// Enable if there is a main structure loaded.
				bEnable = (cPPLMain.GetMainStructure() != null);
			}
			// if enable is true the menu will be enabled, false the menu is disabled.
			cToolStripMenuItemButton.Enabled = bEnable;
		}

		// This plugin provides no clearance sag provider, so return null.
		public PPL_Lib.PPLClearance.ClearanceSagProvider GetClearanceSagProvider(PPLMain pMain)
		{
			// Returning null means this add-in offers no clearance sag calculation.
			return null;
		}

		// This is where you put a series of commands that perform the actions of this plugin.
		void DoPluginOperation()
		{
			// Errors here are reported through PPLMessageBox and never reach button_Click, so the
			// outer catch only handles errors thrown outside this block.
			try
			{
				// Get the helper for the current pole.
				PPLWoodPoleHelper helper = RenvoNia.Helper.GetHelper(cPPLMain.GetPole() as PPL_Lib.PPLWoodPole);
				// Loop through the child elements of the pole.
				foreach (PPLElement child in helper.Element.Children)
				{
					// If this child element is an insulator.
					if (child is PPLInsulator)
					{
						// Create the helper for the insultor
						PPLInsulatorHelper iHelper = RenvoNia.Helper.GetHelper(child as PPLInsulator);
						// Loop through the children of the insultator.
						foreach (PPLElement spanChild in iHelper.Element.Children)
						{
							// Create the helper for the child of the insultor that is a span.
							PPLSpanHelper spHelper = RenvoNia.Helper.GetHelper(spanChild as PPLSpan);
						}
					}
				}
			}
			catch (Exception ea)
			{
				// The O-Calc Pro method to display a message box.
				PPL_Lib.PPLMessageBox.Show(ea, "Error in " + Name);
			}
		}
	}
}
