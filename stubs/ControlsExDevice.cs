// Replacement for the ControlsExDevice library's InputBox that src/ calls: a modal input dialog.
using System.Drawing;
using System.Windows.Forms;

namespace ControlsExDevice
{
	public class InputBox
	{
		/// <summary>The typed text, or "" when cancelled. x and y of -1 centre the dialog.</summary>
		public string Show(string prompt, string title, string defaultText, int x, int y)
		{
			using (Form dialog = new Form())
			{
				Label label = new Label { Text = prompt, Location = new Point(8, 8), Size = new Size(204, 34) };
				TextBox text = new TextBox { Text = defaultText, Location = new Point(8, 46), Width = 204 };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(56, 76), Width = 75 };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(137, 76), Width = 75 };
				dialog.Text = title;
				dialog.ClientSize = new Size(220, 106);
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				dialog.Controls.AddRange(new Control[] { label, text, ok, cancel });
				dialog.AcceptButton = ok;
				dialog.CancelButton = cancel;
				dialog.StartPosition = x == -1 && y == -1 ? FormStartPosition.CenterScreen : FormStartPosition.Manual;
				dialog.Location = new Point(x, y);
				return dialog.ShowDialog() == DialogResult.OK ? text.Text : "";
			}
		}
	}
}
