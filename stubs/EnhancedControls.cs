// Replacement for Dbasic.EnhancedControls, the forms, controls, menus, timers and tables of the Dbasic
// runtime, built on Windows Forms. Written from their callers in src/; only what they call is here.
// AddEvents connects a control's events to the sub named name + "_" + event, where the program has one.
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName, string subName);
	}

	/// <summary>A form with a drawing surface as its background and, with ForeLayer, a layer over it.</summary>
	public class CEnhancedForm : Form
	{
		private b4p program;
		public string name;
		public bool cancelClose;
		private Bitmap surface, foreSurface;
		public Graphics graphics, foreGraphics;

		public CEnhancedForm(b4p program)
		{
			this.program = program;
			Rectangle screen = Screen.PrimaryScreen.Bounds;
			StartPosition = FormStartPosition.Manual;
			Location = screen.Location;
			ClientSize = new Size(screen.Width, screen.Height - 52);
			surface = new Bitmap(ClientSize.Width, ClientSize.Height);
			graphics = Graphics.FromImage(surface);
			DoubleBuffered = true;
		}

		public bool ForeLayer
		{
			get { return foreSurface != null; }
			set
			{
				foreSurface = value ? new Bitmap(surface.Width, surface.Height) : null;
				foreGraphics = value ? Graphics.FromImage(foreSurface) : null;
				if (value) foreGraphics.Clear(program.transColor);
			}
		}

		/// <summary>
		/// Only MouseMove is connected in this stub, so subs named for the form's MouseDown and
		/// MouseUp events are never run. The runtime's forms raise those events as well.
		/// </summary>
		public void AddEvents()
		{
			MouseMove += delegate(object sender, MouseEventArgs e) { Other.Run(program, name + "_mousemove", e.X.ToString(CultureInfo.InvariantCulture), e.Y.ToString(CultureInfo.InvariantCulture)); };
		}

		public void show()
		{
			if (program.mainForm == null) program.mainForm = program.shownForm = this;
			Show();
			BringToFront();
		}

		public void close()
		{
			Close();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (program.quitFlag) return;
			cancelClose = false;
			Other.Run(program, name + "_close");
			// Another form than the main one is only hidden, so that it can be shown again.
			e.Cancel = cancelClose || this != program.mainForm;
			if (!cancelClose && this != program.mainForm) Hide();
			cancelClose = false;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (this == program.mainForm && !program.quitFlag) program.CloseProgram();
		}

		public void drawImage(Graphics g, Image image, int x1, int y1, int x2, int y2)
		{
			g.DrawImage(image, new Rectangle(x1, y1, x2 - x1, y2 - y1));
			Invalidate();
		}

		public void line(Graphics g, int x1, int y1, int x2, int y2, Color color, bool box, bool fill)
		{
			if (box && fill) g.FillRectangle(new SolidBrush(color), x1, y1, x2 - x1, y2 - y1);
			else if (box) g.DrawRectangle(new Pen(color), x1, y1, x2 - x1, y2 - y1);
			else g.DrawLine(new Pen(color), x1, y1, x2, y2);
			Invalidate();
		}

		public void circle(Graphics g, int x, int y, int radius, Color color, bool fill)
		{
			if (fill) g.FillEllipse(new SolidBrush(color), x - radius, y - radius, 2 * radius, 2 * radius);
			else g.DrawEllipse(new Pen(color), x - radius, y - radius, 2 * radius, 2 * radius);
			Invalidate();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			e.Graphics.DrawImageUnscaled(surface, 0, 0);
			if (foreSurface == null) return;
			ImageAttributes attributes = new ImageAttributes();
			attributes.SetColorKey(program.transColor, program.transColor);
			e.Graphics.DrawImage(foreSurface, new Rectangle(Point.Empty, foreSurface.Size), 0, 0, foreSurface.Width, foreSurface.Height, GraphicsUnit.Pixel, attributes);
		}
	}

	public class CEnhancedLabel : Label
	{
		public string name;

		public CEnhancedLabel(b4p program)
		{
		}
	}

	public class CEnhancedTextBox : TextBox
	{
		private b4p program;
		public string name;

		public CEnhancedTextBox(b4p program)
		{
			this.program = program;
		}

		public bool multiline
		{
			get { return Multiline; }
			set { Multiline = value; ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
		}

		public void AddEvents()
		{
			GotFocus += delegate { Other.Run(program, name + "_gotfocus"); };
			LostFocus += delegate { Other.Run(program, name + "_lostfocus"); };
		}
	}

	public class CEnhancedButton : Button
	{
		private b4p program;
		public string name;

		public CEnhancedButton(b4p program)
		{
			this.program = program;
		}

		public void AddEvents()
		{
			Click += delegate { Other.Run(program, name + "_click"); };
		}
	}

	/// <summary>A picture with text over it; disabled, it is a title bar.</summary>
	public class CEnhancedImageButton : Control
	{
		private b4p program;
		public string name;
		public string imageMode = "cStretchImage";
		/// <summary>The picture's background colour (its top-left pixel) is not drawn.</summary>
		public bool Transparent;
		private Bitmap bitmap;

		public CEnhancedImageButton(b4p program)
		{
			this.program = program;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
		}

		public Bitmap MyBitmap
		{
			get { return bitmap; }
			set { bitmap = value; Invalidate(); }
		}

		public void AddEvents()
		{
			Click += delegate { Other.Run(program, name + "_click"); };
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(Transparent && Parent != null ? Parent.BackColor : BackColor);
			if (bitmap != null)
			{
				ImageAttributes attributes = new ImageAttributes();
				if (Transparent) attributes.SetColorKey(bitmap.GetPixel(0, 0), bitmap.GetPixel(0, 0));
				Rectangle target = imageMode.ToLower(CultureInfo.InvariantCulture) == "ccenterimage"
					? new Rectangle((Width - bitmap.Width) / 2, (Height - bitmap.Height) / 2, bitmap.Width, bitmap.Height) : ClientRectangle;
				e.Graphics.DrawImage(bitmap, target, 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, attributes);
			}
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}

	public class CEnhancedImage : PictureBox
	{
		private b4p program;
		public string name;

		public CEnhancedImage(b4p program)
		{
			this.program = program;
			SizeMode = PictureBoxSizeMode.StretchImage;
		}

		public Bitmap MyBitmap
		{
			get { return (Bitmap)Image; }
			set { Image = value; }
		}

		/// <summary>cStretchImage or cCenterImage, in any case.</summary>
		public string MyImageMode
		{
			get { return SizeMode == PictureBoxSizeMode.CenterImage ? "cCenterImage" : "cStretchImage"; }
			set { SizeMode = value.ToLower(CultureInfo.InvariantCulture) == "ccenterimage" ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.StretchImage; }
		}

		public void AddEvents()
		{
			Click += delegate { Other.Run(program, name + "_click"); };
		}
	}

	public class CEnhancedCombo : ComboBox
	{
		private b4p program;
		public string name;

		public CEnhancedCombo(b4p program)
		{
			this.program = program;
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public void AddEvents()
		{
			SelectedIndexChanged += delegate { Other.Run(program, name + "_selectionchanged", SelectedIndex.ToString(CultureInfo.InvariantCulture), "" + SelectedItem); };
		}
	}

	public class CEnhancedListBox : ListBox
	{
		private b4p program;
		public string name;

		public CEnhancedListBox(b4p program)
		{
			this.program = program;
		}

		public void AddEvents()
		{
			SelectedIndexChanged += delegate { Other.Run(program, name + "_selectionchanged", SelectedIndex.ToString(CultureInfo.InvariantCulture), "" + SelectedItem); };
		}
	}

	public class CEnhancedNumUpDown : NumericUpDown
	{
		private b4p program;
		public string name;

		public CEnhancedNumUpDown(b4p program)
		{
			this.program = program;
		}

		public void AddEvents()
		{
			ValueChanged += delegate { Other.Run(program, name + "_valuechanged"); };
		}
	}

	public class CEnhancedPanel : Panel
	{
		public string name;

		public CEnhancedPanel(b4p program)
		{
		}

		/// <summary>
		/// The body is empty in this stub, so no sub named for a panel event is ever run. The
		/// runtime's panels raise mouse events.
		/// </summary>
		public void AddEvents()
		{
		}
	}

	public class CEnhancedCheckBox : CheckBox
	{
		private b4p program;
		public string name;

		public CEnhancedCheckBox(b4p program)
		{
			this.program = program;
		}

		public void AddEvents()
		{
			Click += delegate { Other.Run(program, name + "_click"); };
		}
	}

	public class CEnhancedRadioBtn : RadioButton
	{
		private b4p program;
		public string name;

		public CEnhancedRadioBtn(b4p program)
		{
			this.program = program;
		}

		public void AddEvents()
		{
			Click += delegate { Other.Run(program, name + "_click"); };
		}
	}

	public class CEnhancedTimer : Timer
	{
		private b4p program;
		public string name;

		public CEnhancedTimer(b4p program)
		{
			this.program = program;
		}

		public void AddEvents()
		{
			Tick += delegate { Other.Run(program, name + "_tick"); };
		}
	}

	public class CEnhancedMenu : MenuItem
	{
		private b4p program;
		public string name;

		public CEnhancedMenu(b4p program)
		{
			this.program = program;
		}

		/// <summary>Puts the item in that form's menu bar or under that menu.</summary>
		public void AddToObject(string parentName)
		{
			object parent = program.htControls[parentName];
			CEnhancedForm form = parent as CEnhancedForm;
			if (form == null)
			{
				((MenuItem)parent).MenuItems.Add(this);
				return;
			}
			// The menu bar takes no room from the client area, which stays as large as the screen allows.
			Size client = form.ClientSize;
			if (form.Menu == null) form.Menu = new MainMenu();
			form.Menu.MenuItems.Add(this);
			form.ClientSize = client;
		}

		public void AddEvents()
		{
			Click += delegate { Other.Run(program, name + "_click"); };
		}
	}

	/// <summary>A grid over dataTable, filled from CSV files.</summary>
	public class CEnhancedTable : DataGrid
	{
		public string name;
		public DataTable dataTable;

		public CEnhancedTable(b4p program, string name)
		{
			this.name = name;
			dataTable = new DataTable(name);
			DataSource = dataTable;
			CaptionVisible = false;
		}

		public Color propColor
		{
			get { return BackgroundColor; }
			set { BackgroundColor = BackColor = AlternatingBackColor = value; }
		}

		/// <summary>
		/// The body is empty in this stub, so a table's SelectionChanged sub is never run. The
		/// runtime's tables raise SelectionChanged when the selected cell changes.
		/// </summary>
		public void AddEvents()
		{
		}

		/// <summary>The first line holds the column names; with autoColumns the columns are made anew from the file.</summary>
		public void LoadCSV(string file, char separator, bool headers, bool autoColumns)
		{
			string[] lines = File.ReadAllLines(Other.FindFile(file));
			DataSource = null;
			dataTable.Clear();
			if (autoColumns)
			{
				dataTable.Columns.Clear();
				string[] names = SplitCSV(lines[0], separator);
				for (int i = 0; i < names.Length; i++)
					dataTable.Columns.Add(headers ? names[i] : "Col" + (i + 1));
			}
			foreach (string line in lines.Skip(headers ? 1 : 0).Where(line => line.Trim() != ""))
				dataTable.Rows.Add(SplitCSV(line, separator));
			dataTable.AcceptChanges();
			DataGridTableStyle style = new DataGridTableStyle { MappingName = dataTable.TableName };
			foreach (DataColumn column in dataTable.Columns)
				style.GridColumnStyles.Add(new TextColumn { MappingName = column.ColumnName, HeaderText = column.ColumnName });
			TableStyles.Clear();
			TableStyles.Add(style);
			DataSource = dataTable;
		}

		/// <summary>A text column that a width below 0 hides (width 0).</summary>
		private class TextColumn : DataGridTextBoxColumn
		{
			public override int Width
			{
				get { return base.Width; }
				set { base.Width = Math.Max(0, value); }
			}
		}

		/// <summary>A CSV line's fields; a field may be quoted, with "" for a quote inside it.</summary>
		private static string[] SplitCSV(string line, char separator)
		{
			var fields = new System.Collections.Generic.List<string>();
			var field = new System.Text.StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"') field.Append(line[++i]);
				else if (c == '"') quoted = !quoted;
				else if (c == separator && !quoted)
				{
					fields.Add(field.ToString());
					field.Clear();
				}
				else field.Append(c);
			}
			fields.Add(field.ToString());
			return fields.ToArray();
		}

		/// <summary>The cell as text, or as a number where asString is false.</summary>
		public object GetCell(string column, int row, bool asString)
		{
			string text = "" + dataTable.DefaultView[row][column];
			return asString ? (object)text : double.Parse(text, CultureInfo.InvariantCulture);
		}
	}
}
