/*
 * Extends DataGrid with two switchable features that both read the bound list through Manager.
 * With RowHeaderCheck set, a click on a row header toggles that row's selection. With ShowRowIndex
 * set, each visible row header is painted with a number. Painting stops at rows beyond the list's
 * Count.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infoking.BizPeri.Windows.Control
{
	/// <summary>
	/// 可在行头显示行号、点击行头勾选行的表格。
	/// </summary>
	public class IKDataGridEx : DataGrid
	{
		public string NoMember { get; set; }
		public int RowBeginIndex { get; set; }
		public bool ShowRowIndex { get; set; }
		public bool RowHeaderCheck { get; set; }

		/// <summary>
		/// 绑定的列表，未绑定时为 null。
		/// </summary>
		protected CurrencyManager Manager
		{
			// Uses the same DataSource and DataMember pair the grid binds with, so Count and
			// Position match the rows the grid shows.
			get { return this.DataSource == null ? null : (CurrencyManager)this.BindingContext[this.DataSource, this.DataMember]; }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			DataGrid.HitTestInfo hit = this.HitTest(e.X, e.Y);
			// Clicks outside the row header, or any click while RowHeaderCheck is off, keep the
			// normal DataGrid handling. Header clicks skip the base handler and only flip that
			// row's selection.
			if (!this.RowHeaderCheck || hit.Type != DataGrid.HitTestType.RowHeader)
			{
				base.OnMouseDown(e);
			}
			else if (this.IsSelected(hit.Row))
			{
				this.UnSelect(hit.Row);
			}
			else
			{
				this.Select(hit.Row);
			}
		}

		protected override void OnLeave(System.EventArgs e)
		{
			// Mono 的 DataGrid 未绑定时离开会出错
			if (this.DataSource != null)
			{
				base.OnLeave(e);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			CurrencyManager cm = this.Manager;
			if (!this.ShowRowIndex || cm == null || !this.RowHeadersVisible || this.VisibleColumnCount == 0)
			{
				return;
			}
			using (Brush brush = new SolidBrush(this.HeaderForeColor))
			using (StringFormat right = new StringFormat())
			{
				right.Alignment = StringAlignment.Far;
				// Scans the client area one pixel row at a time at x=2, inside the header. On a
				// header hit it draws RowBeginIndex plus the row index, e.g. 1 + 4 = 5,
				// right-aligned in the header. It then jumps y to the cell's bottom, so each row
				// is drawn once.
				for (int y = 0; y < this.ClientSize.Height; y++)
				{
					DataGrid.HitTestInfo hit = this.HitTest(2, y);
					if (hit.Type == DataGrid.HitTestType.RowHeader && hit.Row < cm.Count)
					{
						Rectangle cell = this.GetCellBounds(hit.Row, 0);
						e.Graphics.DrawString((this.RowBeginIndex + hit.Row).ToString(), this.Font, brush, new RectangleF(0, cell.Y + 1, this.RowHeaderWidth, cell.Height), right);
						y = cell.Bottom;
					}
				}
			}
		}
	}
}
