/*
 * A read-only, borderless two-column DataGridView (name and value) that shows items under group
 * heading rows. A row counts as a group when its name cell does not begin with a space, because
 * item names always get a leading space. Group rows are custom-painted: OnRowPrePaint fills a
 * gradient across all visible columns, and OnRowPostPaint draws the group name across the whole
 * row. Group rows cannot stay selected. With ExpandItems on, clicking a group hides or shows the
 * rows below it, and lstUpIndex tracks which groups are open. Call InitColumn before any other
 * member, because the others use ColName and ColValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZalroDex.Common.Controls
{
	class DgvGroupView : DataGridView
	{
		/// <summary>
		/// Bit flags that SetMode tests one by one. Type1 is 1+4+8 = 13 and Type2 is 13+16 = 29, so
		/// the composites are just those bits OR-ed together.
		/// </summary>
		public enum eDgvGroupViewMode
		{
			ItemValueAlignLeft = 1,
			ItemValueAlignCenter = 2,
			NameColumnFit = 4,
			ItemValueBold = 8,
			NotGroupBold = 16,
			Type1 = ItemValueAlignLeft + NameColumnFit + ItemValueBold,				// > Value Left Align
			Type2 = ItemValueAlignLeft + NameColumnFit + ItemValueBold + NotGroupBold,	// > Value Left Align, Group Not Bold
		}
		/// <summary>
		/// Added in front of every item name. isGroupRow relies on this being a leading space, so
		/// changing it to a non-space character would make every item row count as a group.
		/// </summary>
		private string ItemPrefix = " ";
		private Color _GroupColor1 = Color.Empty;
		private Color _GroupColor2 = Color.YellowGreen;
		private Color _GroupForeColor = Color.Empty;
		private bool _ExpandItems = false;
		private bool _GroupBold = true;
		/// <summary>
		/// Row indices of open groups, stored as decimal strings such as "3". A group found here
		/// gets the down arrow and its items are visible. Because the entries are plain indices,
		/// they refer to row positions, not to row objects.
		/// </summary>
		private List<string> lstUpIndex = new List<string>();

		public Color GroupColor1
		{
			get { return _GroupColor1; }
			set { _GroupColor1 = value; }
		}

		public Color GroupColor2
		{
			get { return _GroupColor2; }
			set { _GroupColor2 = value; }
		}

		public Color GroupForeColor
		{
			get { return _GroupForeColor; }
			set { _GroupForeColor = value; }
		}

		public bool ExpandItems
		{
			get { return _ExpandItems; }
			set { _ExpandItems = value; }
		}

		public DataGridViewTextBoxColumn ColName;
		public DataGridViewTextBoxColumn ColValue;
		public DgvGroupView()
			: base()
		{
			this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.MultiSelect = false;
			this.AllowUserToAddRows = false;
			this.AllowUserToDeleteRows = false;
			this.AllowUserToResizeRows = false;
			this.RowHeadersVisible = false;
			this.ColumnHeadersVisible = false;
			this.ReadOnly = true;
			this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.BorderStyle = System.Windows.Forms.BorderStyle.None;
		}

		/// <summary>
		/// Clears all rows and columns, then rebuilds both columns, so it also empties the grid. By
		/// default the value column is right-aligned and both columns fill the width until SetMode
		/// changes them.
		/// </summary>
		public void InitColumn()
		{
			Rows.Clear();
			Columns.Clear();
			this.ColName = new DataGridViewTextBoxColumn();
			this.ColName.Name = "Name";
			this.ColName.HeaderText = "Name";
			this.ColName.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ColName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Columns.Add(this.ColName);
			this.ColValue = new DataGridViewTextBoxColumn();
			this.ColValue.Name = "Value";
			this.ColValue.HeaderText = "Value";
			this.ColValue.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.ColValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ColValue.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.Columns.Add(this.ColValue);
		}

		/// <summary>
		/// Each flag is tested on its own, so several flags can be combined. Clearing a flag in a
		/// later call does not undo alignment, column fit or bold values already set; only
		/// _GroupBold is recomputed on every call.
		/// </summary>
		public void SetMode(eDgvGroupViewMode Mode)
		{
			if ((Mode & eDgvGroupViewMode.ItemValueAlignLeft) != 0)
			{
				this.ColValue.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			}
			// This check runs after the left-align check, so if both bits are set, centered
			// alignment wins.
			if ((Mode & eDgvGroupViewMode.ItemValueAlignCenter) != 0)
			{
				this.ColValue.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
			if ((Mode & eDgvGroupViewMode.NameColumnFit) != 0)
			{
				this.ColName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			}
			if ((Mode & eDgvGroupViewMode.ItemValueBold) != 0)
			{
				// The bold font goes on the column's cell template, not on its DefaultCellStyle.
				this.ColValue.CellTemplate.Style.Font = new Font(this.ColValue.InheritedStyle.Font, FontStyle.Bold);
			}
			if ((Mode & eDgvGroupViewMode.NotGroupBold) != 0)
			{
				this._GroupBold = false;
			}
			else
			{
				this._GroupBold = true;
			}
		}

		/// <summary>
		/// The group name is stored without ItemPrefix. An empty name, or one starting with a
		/// space, is therefore not treated as a group by isGroupRow. Returns the new row index.
		/// </summary>
		public int AddGroupRow(string Name)
		{
			// Scroll bars are turned off during Rows.Add and then set to Both, so any other
			// ScrollBars setting is overwritten by every add.
			this.ScrollBars = ScrollBars.None;
			int Index = this.Rows.Add(new object[] {
				Name,
				""
			});
			this.ScrollBars = ScrollBars.Both;

			if (this.GroupForeColor != Color.Empty)
			{
				this.Rows[Index].DefaultCellStyle.ForeColor = this.GroupForeColor;
			}
			// The new group's index is recorded here, which makes a freshly added group draw as
			// open.
			ListExtender.SaftyAdd(lstUpIndex, Index.ToString());
			return Index;
		}

		public int AddItemRow(string Name, string Value)
		{
			this.ScrollBars = ScrollBars.None;
			int Index = this.Rows.Add(new object[] {
				ItemPrefix + Name,
				Value
			});
			this.ScrollBars = ScrollBars.Both;

			return Index;
		}
		/// <summary>
		/// Same as the two-argument overload, but also puts ErrorText on the value cell.
		/// </summary>
		public int AddItemRow(string Name, string Value, string ErrorText)
		{
			this.ScrollBars = ScrollBars.None;
			int Index = this.Rows.Add(new object[] {
				ItemPrefix + Name,
				Value
			});			
			this[ColValue.Index, Index].ErrorText = ErrorText;			
			this.ScrollBars = ScrollBars.Both;

			return Index;
		}
		/// <summary>
		/// Like the ErrorText overload, except the error goes on the name cell instead of the value
		/// cell.
		/// </summary>
		public int AddItemRow2(string Name, string Value, string ErrorText)
		{
			this.ScrollBars = ScrollBars.None;
			int Index = this.Rows.Add(new object[] {
				ItemPrefix + Name,
				Value
			});
			this[ColName.Index, Index].ErrorText = ErrorText;			
			this.ScrollBars = ScrollBars.Both;

			return Index;
		}
		public void SetTipsToRow(int rIdx, string Tip)
		{
			Rows[rIdx].Cells[this.ColName.Name].ToolTipText = Tip;
			Rows[rIdx].Cells[this.ColValue.Name].ToolTipText = Tip;
		}

		/// <summary>
		/// For example, after AddItemRow("CPU","4") the name is " CPU" and this returns false;
		/// after AddGroupRow("Server") it returns true. An out-of-range index past the end, a grid
		/// with no columns, or a null or empty name all return false.
		/// </summary>
		public bool isGroupRow(int rIdx)
		{
			if (this.Rows.Count <= rIdx) return false;
			if (this.Columns.Count <= 0) return false;
			string ItemName = this.Rows[rIdx].Cells[this.ColName.Index].Value as string;
			if (ItemName == null) return false;
			if (ItemName.Length <= 0) return false;
			if (ItemName[0] != ' ') return true;
			return false;
		}

		//¼±ÅÃ½Ã Ã³¸®
		protected override void OnSelectionChanged(EventArgs e)
		{
			// Deselecting group-row cells here, before the base handler raises the event, means
			// that selecting a group row leaves nothing selected.
			foreach (DataGridViewCell cell in this.SelectedCells)
			{
				// Group Row È¤Àº ºüÁø °æ¿ì È­¸é¿¡ º¸ÀÌÁö ¾Ê·ÁÁø °æ¿ì Cell ¼±ÅÃ¾ÈµÇ°Ô.
				if (isGroupRow(cell.RowIndex) == true) cell.Selected = false;
			}

			base.OnSelectionChanged(e);
		}

		protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
		{
			// The group gradient spans the total width of all columns, so a width change in any
			// column needs the whole grid repainted.
			this.Invalidate();
			base.OnColumnWidthChanged(e);
		}

		// ±×·ì ·Î¿ìÀÇ °æ¿ì Name Value ºÐ¸®µÇÁö¾Ê°Ô ±×¸®±â.
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
			{
				// Cell borders are cleared first, so only the lines set below are drawn: a bottom
				// line on a group row and on the row just above a group.
				e.AdvancedBorderStyle.All = DataGridViewAdvancedCellBorderStyle.None;
				if (isGroupRow(e.RowIndex + 1) == true)
				{
					e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
				}
				if (isGroupRow(e.RowIndex) == true)
				{
					e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;

					if (e.ColumnIndex == 0)
					{
						e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
					}
				}
			}

			base.OnCellPainting(e);
		}

		protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
		{
			if (isGroupRow(e.RowIndex) == true)
			{
				// A group row is drawn as one band, so its border and error icon are never
				// painted.
				e.PaintParts = e.PaintParts & ~DataGridViewPaintParts.Border;
				e.PaintParts = e.PaintParts & ~DataGridViewPaintParts.ErrorIcon;

				if ((e.PaintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
				{
					Color Left, Right;
					// Selected group rows fade from the selection color to black; otherwise Left
					// is GroupColor1 (or the row back color when empty) and Right is GroupColor2
					// (or YellowGreen when empty).
					if ((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground &&
						(e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
					{
						//Ã³¸®¾ÈµÊ
						// Data Grid View Çì´õ¸¦ Á¦¿ÜÇÏÁö.
						Left = e.InheritedRowStyle.SelectionBackColor;
						Right = Color.Black;
					}
					else
					{
						if (this.GroupColor1 == Color.Empty)
						{
							Left = e.InheritedRowStyle.BackColor;
						}
						else
						{
							Left = this.GroupColor1;
						}
						if (this.GroupColor2 == Color.Empty)
						{
							Right = Color.YellowGreen;
						}
						else
						{
							Right = this.GroupColor2;
						}
					}
					// Data Grid View Çì´õ¸¦ Á¦¿ÜÇÏÁö.
					int headerLength = this.RowHeadersVisible ? this.RowHeadersWidth : 0;
					// The brush rectangle starts at the scrolled origin so the gradient moves with
					// horizontal scrolling. For example, with no row header, an offset of 30 and
					// columns 100 and 150 wide, the brush spans x = -30, width 250.
					int x = headerLength - this.HorizontalScrollingOffset;
					int ColumnLenth = 0;
					// Mono's Columns.GetColumnsWidth always answers 0, so the visible columns' widths are added up here.
					foreach (DataGridViewColumn col in this.Columns) { if (col.Visible) ColumnLenth += col.Width; }

					Rectangle GroupRect = new Rectangle(x, e.RowBounds.Top, ColumnLenth, e.RowBounds.Height);
					LinearGradientBrush bk = new LinearGradientBrush(GroupRect, Left, Right, LinearGradientMode.Horizontal);
					using (bk)
					{
						// The filled area is then clipped to start at the header edge. In the
						// example above it becomes x = 0, width 220, which shows the tail of the
						// gradient.
						GroupRect.X = headerLength;
						GroupRect.Width -= this.HorizontalScrollingOffset;
						e.Graphics.FillRectangle(bk, GroupRect);
					}
					e.PaintHeader(true);
					// The Background part is removed so the base paint does not cover the
					// gradient.
					e.PaintParts = e.PaintParts & ~DataGridViewPaintParts.Background;
				}
			}

			base.OnRowPrePaint(e);
		}
		
		protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
		{
			// Both branches below align Near. ExpandItems only changes the left offset and adds
			// the arrow.
			DataGridViewCell cell = this[this.ColName.Index, e.RowIndex];
			if (cell == null) return;

			if (isGroupRow(e.RowIndex) == true)
			{
				SolidBrush Brush = new SolidBrush(cell.InheritedStyle.ForeColor);
				StringFormat Format = new StringFormat();
				if (ExpandItems) Format.Alignment = StringAlignment.Near;
				else Format.Alignment = StringAlignment.Near;

				Format.LineAlignment = StringAlignment.Center; 

				string Text = (string)cell.Value;
				if (string.IsNullOrEmpty(Text)) Text = "";
				// The pattern matches a single backslash, so "A\B" is drawn as "A B". Only the
				// drawn text changes; the cell value does not.
				Text = System.Text.RegularExpressions.Regex.Replace(Text, @"\\", " ");
				Rectangle drawRect;
				if (!ExpandItems)
				{
					drawRect = e.RowBounds;					
				}
				else
				{
					// Shifts the text 20 pixels right to leave room for the arrow, which is drawn
					// 3 pixels from the row's left edge and centred vertically with (row height -
					// image height) / 2.
					drawRect = new Rectangle(e.RowBounds.Left + 20, e.RowBounds.Top, e.RowBounds.Width, e.RowBounds.Height);
				}
				if (_GroupBold)
				{
					e.Graphics.DrawString(Text, new Font(cell.InheritedStyle.Font, FontStyle.Bold),
						Brush, drawRect, Format);
				}
				else
				{
					e.Graphics.DrawString(Text, cell.InheritedStyle.Font,
						Brush, drawRect, Format);
				}
				if (ExpandItems)
				{
					// A group missing from lstUpIndex is closed and shows the up arrow; a group
					// present in the list shows the down arrow.
					if (lstUpIndex.Find(x => x == e.RowIndex.ToString()) == null)
					{
						Image img = ZalroDex.Properties.Resources.ArrowUp;
						using (img)
						{
							((Bitmap)img).MakeTransparent(Color.Red);
							e.Graphics.DrawImage(img, new Point(e.RowBounds.Left + 3, e.RowBounds.Top + (e.RowBounds.Height - img.Height) / 2));
						}
					}
					else
					{
						Image img = ZalroDex.Properties.Resources.ArrowDown;
						using (img)
						{
							((Bitmap)img).MakeTransparent(Color.Red);
							e.Graphics.DrawImage(img, new Point(e.RowBounds.Left + 3, e.RowBounds.Top + (e.RowBounds.Height - img.Height) / 2));
						}
					}
				}
			}

			base.OnRowPostPaint(e);
		}

		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			bool bVisible;
			// Clicking a group's content toggles it only when ExpandItems is set. A closed group
			// is added to lstUpIndex and its items are shown; an open group is removed from the
			// list and its items are hidden.
			if (isGroupRow(e.RowIndex) == true && ExpandItems)
			{
				if (lstUpIndex.Find(x => x == e.RowIndex.ToString()) == null)
				{
					lstUpIndex.Add(e.RowIndex.ToString());
					bVisible = true;
				}
				else
				{
					lstUpIndex.Remove(e.RowIndex.ToString());
					bVisible = false;
				}
				// Visibility changes on every following row until the next group row or the end of
				// the grid, so items before the first group are never affected.
				for (int i = e.RowIndex + 1; i < this.Rows.Count; i++)
				{
					if (isGroupRow(i) == true) break;
					this.Rows[i].Visible = bVisible;
				}

			}

			base.OnCellContentClick(e);
		}
	}
}
