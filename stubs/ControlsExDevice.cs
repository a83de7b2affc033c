// Stand-in for the handheld's extra controls library: a date picker and an input dialog, built
// on Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlsExDevice
{
	/// <summary>A date picker on the given form; Value is in ticks.</summary>
	public class DateTimePicker
	{
		readonly System.Windows.Forms.DateTimePicker picker = new System.Windows.Forms.DateTimePicker();

		// Raised with this picker as the sender.
		public event EventHandler ValueChanged;

		public DateTimePicker(Form form, int left, int top, int width)
		{
			picker.SetBounds(left, top, width, picker.Height);
			picker.ValueChanged += delegate { if (ValueChanged != null) ValueChanged(this, EventArgs.Empty); };
			form.Controls.Add(picker);
			picker.BringToFront();
		}

		public long Value
		{
			get { return picker.Value.Ticks; }
			set { picker.Value = new DateTime(value); }
		}

		/// <summary>The format number: 1 long, 2 short, 4 time, 8 custom.</summary>
		public int Format
		{
			get { return (int)picker.Format; }
			set { picker.Format = (DateTimePickerFormat)value; }
		}

		public string CustomFormat
		{
			get { return picker.CustomFormat; }
			set { picker.CustomFormat = value; }
		}

		public int Height
		{
			get { return picker.Height; }
			set { picker.Height = value; }
		}
	}

	/// <summary>A modal dialog that asks for one line of text.</summary>
	public class InputBox
	{
		/// <summary>The text entered, or "" when the dialog is cancelled. x and y of -1 centre it.</summary>
		public string Show(string prompt, string title, string defaultText, int x, int y)
		{
			using (Form dialog = new Form())
			{
				Label label = new Label { Text = prompt, Bounds = new Rectangle(8, 8, 210, 40) };
				TextBox box = new TextBox { Text = defaultText, Bounds = new Rectangle(8, 52, 210, 20) };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(143, 80, 75, 24) };
				dialog.Text = title;
				dialog.ClientSize = new Size(226, 112);
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				dialog.StartPosition = x == -1 ? FormStartPosition.CenterScreen : FormStartPosition.Manual;
				dialog.Location = new Point(x, y);
				dialog.Controls.AddRange(new Control[] { label, box, ok });
				dialog.AcceptButton = ok;
				return dialog.ShowDialog() == DialogResult.OK ? box.Text : "";
			}
		}
	}
}
