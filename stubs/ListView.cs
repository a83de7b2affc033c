// Stand-in for the handheld's list view library: a Windows Forms ListView in details view.
using System.Drawing;
using System.Windows.Forms;

namespace ListView
{
	public class Listview
	{
		readonly System.Windows.Forms.ListView view = new System.Windows.Forms.ListView();
		Color rowColor1 = Color.Empty, rowColor2 = Color.Empty;

		public Listview(object form, int left, int top, int width, int height)
		{
			view.View = View.Details;
			view.SetBounds(left, top, width, height);
			((Control)form).Controls.Add(view);
			view.BringToFront();
		}

		public int Top
		{
			get { return view.Top; }
			set { view.Top = value; }
		}

		public int Height
		{
			get { return view.Height; }
			set { view.Height = value; }
		}

		public bool FullRowSelect
		{
			get { return view.FullRowSelect; }
			set { view.FullRowSelect = value; }
		}

		public Color FontColor
		{
			get { return view.ForeColor; }
			set { view.ForeColor = value; }
		}

		public int FontSize
		{
			get { return (int)view.Font.Size; }
			set { view.Font = new Font(view.Font.FontFamily, value); }
		}

		/// <summary>The rows alternate between these two background colours.</summary>
		public void SetRowColor(Color color1, Color color2)
		{
			rowColor1 = color1;
			rowColor2 = color2;
		}

		/// <summary>Removes the rows and the columns.</summary>
		public void Clear()
		{
			view.Items.Clear();
			view.Columns.Clear();
		}

		public void AddColumn(string header, int width, int index, bool unused)
		{
			view.Columns.Insert(index, header, width);
		}

		/// <summary>Adds a row holding a copy of the values.</summary>
		public void AddRow(string[] values)
		{
			ListViewItem row = new ListViewItem((string[])values.Clone());
			row.BackColor = view.Items.Count % 2 == 0 ? rowColor1 : rowColor2;
			view.Items.Add(row);
		}

		public int RowCount
		{
			get { return view.Items.Count; }
		}

		public void SelectRow(int index)
		{
			view.Items[index].Selected = true;
			view.EnsureVisible(index);
		}
	}
}
