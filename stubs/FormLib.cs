// Replacement for the FormLib library that src/ calls: a context menu on a control of a form.
// Choosing an item sets SelectedIndex and raises Click with the FormLib.ContextMenu as sender.
using System;
using System.Windows.Forms;

namespace FormLib
{
	public class FormLib
	{
		/// <summary>The menus are put on the controls themselves; the form and program need no keeping.</summary>
		public FormLib(Form form, Dbasic.b4p program)
		{
		}

		public void AddContextMenu(object control, System.Windows.Forms.ContextMenu menu)
		{
			((Control)control).ContextMenu = menu;
		}
	}

	public class ContextMenu
	{
		public System.Windows.Forms.ContextMenu Value = new System.Windows.Forms.ContextMenu();
		public int SelectedIndex = -1;
		public event EventHandler Click;

		public void AddItem(string text)
		{
			int index = Value.MenuItems.Count;
			Value.MenuItems.Add(text, delegate
			{
				SelectedIndex = index;
				if (Click != null) Click(this, EventArgs.Empty);
			});
		}
	}
}
