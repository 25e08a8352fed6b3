/*
 * Shows equally sized toggle tiles in a scrolling flow panel. Each tile is a check box shown as a
 * button and painted by hand: back color, a stretched background image, a two-pixel border whose
 * color marks the checked state, centered text, and a focus rectangle. A tile built with a gallery
 * takes that gallery's ItemSize once, when it is constructed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ZalroDex.Common {
	public class ScrollGallery_SelectedItemArgs	{
		/// <summary>
		/// Starts empty rather than null, so callers can add to it or enumerate it directly.
		/// </summary>
		public List<ScrollGalleryItem>	ItemList = new List<ScrollGalleryItem>();
	}

	public class ScrollGalleryItem : CheckBox {

		private ScrollGallery	_gallery;
		public	String	ToolTipText {
			get;
			set;
		}



		[Browsable(false)]
		private new Size Size {
			get { return base.Size; }
			set { base.Size = value; }
		}

		[Browsable(false)]
		public ScrollGallery gallery {
			get { return _gallery; }
			internal set { _gallery = value; }
		}


		public ScrollGalleryItem() {
			this.Initialize();
		}

		public ScrollGalleryItem(ScrollGallery g) {
			this.Initialize();
			this._gallery = g;
			// This runs after Initialize, so the gallery's ItemSize replaces the 40x40 default.
			// Changing ItemSize later does not resize tiles that already exist.
			base.Size = g.ItemSize;
		}

		private void Initialize() {
			Appearance = Appearance.Button;
			Size = new Size(40, 40);
			TextAlign = ContentAlignment.MiddleCenter;
			TabStop = true;
		}


		protected override void OnPaint(PaintEventArgs pevent) {
			Graphics g = pevent.Graphics;

			Rectangle fillRect = new Rectangle(0, 0, base.Size.Width, base.Size.Height);
			using (Brush b = new SolidBrush(this.BackColor))	g.FillRectangle(b, fillRect);

			if (this.BackgroundImage != null)	g.DrawImage(this.BackgroundImage, fillRect);

			Rectangle drawRect = fillRect;
			// The one-pixel inset keeps the two-pixel pen, which is centered on the edge, inside
			// the control. On a 40x40 tile the border spans pixels 0 to 40.
			drawRect.Inflate(-1, -1);
			if (Checked)	using (Pen p = new Pen(SystemColors.Highlight, 2)) g.DrawRectangle(p, drawRect);
			else			using (Pen p = new Pen(SystemColors.InactiveBorder, 2)) g.DrawRectangle(p, drawRect);

			TextFormatFlags flags = TextFormatFlags.Default;

			flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter |
				TextFormatFlags.WordEllipsis;
			TextRenderer.DrawText(g, this.Text, this.Font, fillRect, this.ForeColor, flags);

			if (this.Focused) {
				Rectangle focusRect = fillRect;
				// The two-pixel inset places the focus cue just inside the border.
				focusRect.Inflate(-2, -2);
				ControlPaint.DrawFocusRectangle(g, focusRect);
			}
		}
	}

	/// <summary>
	/// 項目 (ScrollGalleryItem) を並べるギャラリー。項目の大きさは ItemSize で揃える。
	/// </summary>
	public class ScrollGallery : FlowLayoutPanel {
		private Size	_itemSize = new Size(40, 40);

		public Size ItemSize {
			get { return _itemSize; }
			set { _itemSize = value; }
		}

		public ScrollGallery() {
			// Scroll bars appear once the flowed tiles no longer fit in the panel.
			this.AutoScroll = true;
		}
	}
}
