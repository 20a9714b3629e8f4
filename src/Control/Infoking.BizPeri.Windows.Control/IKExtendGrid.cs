/*
 * Adds a context menu to IKDataGridEx whose items refresh, filter, sort, copy, paste, export,
 * print, preview and move through the bound list. Each menu action first reads the binding through
 * Manager and does nothing when no data source is bound. Refresh, filter, sort and paste also need
 * the list to be a DataView. Columns picks the displayed columns and Cells turns one row into
 * text, so copy, export, paste's header check and printing share one column order and Format.
 * Printing keeps its place in printRow, which OnBeginPrint resets before each job and OnPrintPage
 * advances page by page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infoking.BizPeri.Windows.Control
{
	/// <summary>
	/// 带右键功能菜单的表格：刷新、查询、排序、复制、粘贴、导出Excel、打印、打印预览和移动当前行。
	/// </summary>
	public class IKExtendGrid : IKDataGridEx
	{
		/// <summary>
		/// The items are kept as fields so the Enable and Visible properties can reach them. The
		/// shared handlers OnPrint and OnMove also tell which item was clicked by comparing sender
		/// with these fields.
		/// </summary>
		private MenuItem miRefresh, miSeparatorAfterRefresh, miQuery, miSort, miSeparatorAfterSort, miCopy, miPaste, miExcel, miPrint, miPreview, miSeparatorAfterPreview, miFirst, miPrevious, miNext, miLast;
		/// <summary>
		/// Index of the next list row to print; it carries over between PrintPage calls of one
		/// print job.
		/// </summary>
		private int printRow;

		public IKExtendGrid()
		{
			// Items with text "-" are separators. Print and preview share OnPrint, and the four
			// move items share OnMove.
			this.ContextMenu = new ContextMenu(new MenuItem[] {
				this.miRefresh = new MenuItem("刷新", new EventHandler(this.OnRefresh)),
				this.miSeparatorAfterRefresh = new MenuItem("-"),
				this.miQuery = new MenuItem("查询", new EventHandler(this.OnQuery)),
				this.miSort = new MenuItem("排序", new EventHandler(this.OnSort)),
				this.miSeparatorAfterSort = new MenuItem("-"),
				this.miCopy = new MenuItem("复制", new EventHandler(this.OnCopy)),
				this.miPaste = new MenuItem("粘贴", new EventHandler(this.OnPaste)),
				this.miExcel = new MenuItem("导出Excel", new EventHandler(this.OnExcel)),
				this.miPrint = new MenuItem("打印", new EventHandler(this.OnPrint)),
				this.miPreview = new MenuItem("打印预览", new EventHandler(this.OnPrint)),
				this.miSeparatorAfterPreview = new MenuItem("-"),
				this.miFirst = new MenuItem("第一条", new EventHandler(this.OnMove)),
				this.miPrevious = new MenuItem("上一条", new EventHandler(this.OnMove)),
				this.miNext = new MenuItem("下一条", new EventHandler(this.OnMove)),
				this.miLast = new MenuItem("最后一条", new EventHandler(this.OnMove))});
			// Subscribed once here, so both Print and the preview dialog run through OnBeginPrint
			// and OnPrintPage.
			this.PrintDocument.BeginPrint += new PrintEventHandler(this.OnBeginPrint);
			this.PrintDocument.PrintPage += new PrintPageEventHandler(this.OnPrintPage);
		}

		public bool CaptionVisiable { get { return this.CaptionVisible; } set { this.CaptionVisible = value; } }
		/// <summary>
		/// Each Enable and Visible property below reads and writes the matching menu item, so
		/// callers can switch single menu entries without reaching the items.
		/// </summary>
		public bool EnableRefresh { get { return this.miRefresh.Enabled; } set { this.miRefresh.Enabled = value; } }
		public bool EnableQuery { get { return this.miQuery.Enabled; } set { this.miQuery.Enabled = value; } }
		public bool EnableSort { get { return this.miSort.Enabled; } set { this.miSort.Enabled = value; } }
		public bool EnableCopy { get { return this.miCopy.Enabled; } set { this.miCopy.Enabled = value; } }
		public bool EnablePaste { get { return this.miPaste.Enabled; } set { this.miPaste.Enabled = value; } }
		public bool EnableExcel { get { return this.miExcel.Enabled; } set { this.miExcel.Enabled = value; } }
		public bool EnablePrint { get { return this.miPrint.Enabled; } set { this.miPrint.Enabled = value; } }
		public bool EnablePreview { get { return this.miPreview.Enabled; } set { this.miPreview.Enabled = value; } }
		public bool EnableFirst { get { return this.miFirst.Enabled; } set { this.miFirst.Enabled = value; } }
		public bool EnablePrevious { get { return this.miPrevious.Enabled; } set { this.miPrevious.Enabled = value; } }
		public bool EnableNext { get { return this.miNext.Enabled; } set { this.miNext.Enabled = value; } }
		public bool EnableLast { get { return this.miLast.Enabled; } set { this.miLast.Enabled = value; } }
		public bool VisibleRefresh { get { return this.miRefresh.Visible; } set { this.miRefresh.Visible = value; } }
		public bool VisibleSeparatorAfterRefresh { get { return this.miSeparatorAfterRefresh.Visible; } set { this.miSeparatorAfterRefresh.Visible = value; } }
		public bool VisibleQuery { get { return this.miQuery.Visible; } set { this.miQuery.Visible = value; } }
		public bool VisibleSort { get { return this.miSort.Visible; } set { this.miSort.Visible = value; } }
		public bool VisibleSeparatorAfterSort { get { return this.miSeparatorAfterSort.Visible; } set { this.miSeparatorAfterSort.Visible = value; } }
		public bool VisibleCopy { get { return this.miCopy.Visible; } set { this.miCopy.Visible = value; } }
		public bool VisiblePaste { get { return this.miPaste.Visible; } set { this.miPaste.Visible = value; } }
		public bool VisibleExcel { get { return this.miExcel.Visible; } set { this.miExcel.Visible = value; } }
		public bool VisiblePrint { get { return this.miPrint.Visible; } set { this.miPrint.Visible = value; } }
		public bool VisiblePreview { get { return this.miPreview.Visible; } set { this.miPreview.Visible = value; } }
		public bool VisibleSeparatorAfterPreview { get { return this.miSeparatorAfterPreview.Visible; } set { this.miSeparatorAfterPreview.Visible = value; } }
		public bool VisibleFirst { get { return this.miFirst.Visible; } set { this.miFirst.Visible = value; } }
		public bool VisiblePrevious { get { return this.miPrevious.Visible; } set { this.miPrevious.Visible = value; } }
		public bool VisibleNext { get { return this.miNext.Visible; } set { this.miNext.Visible = value; } }
		public bool VisibleLast { get { return this.miLast.Visible; } set { this.miLast.Visible = value; } }

		// 分页：本画面不分页，只保存设定。
		public bool SupportPage { get; set; }
		public int CurrentPage { get; set; }
		public int RecordCount { get; set; }
		public int DataSourceCount { get; set; }
		public string DataTableStyleName { get; set; }
		public bool EnableFirstPage { get; set; }
		public bool EnablePrevPage { get; set; }
		public bool EnableNextPage { get; set; }
		public bool EnableLastPage { get; set; }
		public bool VisibleFirstPage { get; set; }
		public bool VisiblePrevPage { get; set; }
		public bool VisibleNextPage { get; set; }
		public bool VisibleLastPage { get; set; }
		public bool VisibleSeparatorAfterLast { get; set; }

		/// <summary>
		/// One PrintDocument is reused for every print and preview, so callers can change its
		/// settings or PrintController before printing.
		/// </summary>
		public PrintDocument PrintDocument { get; } = new PrintDocument();

		private DataView View
		{
			// Null both when nothing is bound and when the bound list isn't a DataView. Binding a
			// DataTable yields its DataView.
			get { return this.Manager == null ? null : this.Manager.List as DataView; }
		}

		// 显示的列：绑定列表的表格样式中的列，没有时为列表自身的列
		private DataGridColumnStyle[] Columns(CurrencyManager cm)
		{
			// Style lookup is by list name; for a DataView that is its table's name, e.g. "T". A
			// name with no style gives null and so the fallback below.
			DataGridTableStyle style = this.TableStyles[cm.List is ITypedList ? ((ITypedList)cm.List).GetListName(null) : cm.List.GetType().Name];
			if (style != null && style.GridColumnStyles.Count > 0)
			{
				return style.GridColumnStyles.Cast<DataGridColumnStyle>().ToArray();
			}
			// Fallback: one text column per list property, with no Format, PreferredColumnWidth
			// wide, and the property name as its header.
			return cm.GetItemProperties().Cast<PropertyDescriptor>().Select(property => new DataGridTextBoxColumn { MappingName = property.Name, HeaderText = property.Name, Width = this.PreferredColumnWidth }).ToArray();
		}

		// 一行各格的文字，按列的 Format 格式化；row 为 -1 时是列标题
		private string[] Cells(CurrencyManager cm, DataGridColumnStyle[] columns, int row)
		{
			string[] cells = new string[columns.Length];
			PropertyDescriptorCollection properties = cm.GetItemProperties();
			for (int i = 0; i < columns.Length; i++)
			{
				PropertyDescriptor property = properties.Find(columns[i].MappingName, true);
				// Row -1 yields header texts. A column whose MappingName matches no list property
				// yields null, which Convert.ToString turns into an empty cell.
				object value = row < 0 ? columns[i].HeaderText : property == null ? null : property.GetValue(cm.List[row]);
				DataGridTextBoxColumn box = columns[i] as DataGridTextBoxColumn;
				// Only text columns with a Format apply it, and only to formattable values, e.g.
				// 2.0 with "F2" gives "2.00". Everything else goes through Convert.ToString, which
				// turns DBNull into an empty string.
				cells[i] = box != null && !string.IsNullOrEmpty(box.Format) && value is IFormattable ? ((IFormattable)value).ToString(box.Format, box.FormatInfo) : Convert.ToString(value);
			}
			return cells;
		}

		// 列标题一行，再每行一行，各格以 Tab 分隔；checkedOnly 时只取勾选的行
		private string RowsText(CurrencyManager cm, bool checkedOnly)
		{
			DataGridColumnStyle[] columns = this.Columns(cm);
			// With checkedOnly false, all cm.Count rows are taken. Otherwise only checked rows are
			// taken, possibly none, which leaves just the header line.
			IEnumerable<int> rows = Enumerable.Range(0, cm.Count).Where(row => !checkedOnly || this.IsSelected(row));
			// The header is row -1, placed first. Lines are joined with CRLF and have no trailing
			// newline, so two rows give exactly three lines.
			return string.Join("\r\n", new int[] { -1 }.Concat(rows).Select(row => string.Join("\t", this.Cells(cm, columns, row))));
		}

		/// <summary>
		/// 只留下某一显示列的值（未按 Format 格式化）的文字含有 text 的行；text 为空时显示全部行。
		/// </summary>
		public void Query(string text)
		{
			DataView view = this.View;
			if (view == null)
			{
				return;
			}
			// Quotes are doubled for the filter's string literal. The LIKE wildcards *, %, [ and ]
			// are each wrapped in brackets so they match literally, e.g. text '[% becomes
			// ''[[][%].
			string like = " LIKE '%" + Regex.Replace(text.Replace("'", "''"), @"[\*%\[\]]", "[$0]") + "%'";
			// Each displayed column that exists in the table is compared as a string, and the
			// tests are joined with OR, so a row stays when any column contains the text. Style
			// columns missing from the table are skipped. If none remain, the filter is empty and
			// all rows show.
			view.RowFilter = text == "" ? "" : string.Join(" OR ", this.Columns(this.Manager).Where(column => view.Table.Columns.Contains(column.MappingName)).Select(column => "Convert([" + column.MappingName + "], 'System.String')" + like));
		}

		/// <summary>
		/// 把全部行以复制的格式、Unicode 文本写入 Excel 可打开的文件。
		/// </summary>
		public void ExportExcel(string fileName)
		{
			// Writes the same tab-separated text as copying, with a UTF-16 byte order mark, but
			// always takes every row regardless of checks. It needs a bound data source, since
			// Manager is used without a null test.
			File.WriteAllText(fileName, this.RowsText(this.Manager, false), Encoding.Unicode);
		}

		private void OnRefresh(object sender, EventArgs e)
		{
			DataView view = this.View;
			if (view != null)
			{
				// Clearing both the filter and the sort undoes Query and OnSort, returning the
				// view to all rows in table order.
				view.RowFilter = "";
				view.Sort = "";
			}
		}

		private void OnQuery(object sender, EventArgs e)
		{
			if (this.View == null)
			{
				return;
			}
			// A small modal dialog built in code. AcceptButton and CancelButton make Enter and
			// Escape act as OK and Cancel.
			using (Form prompt = new Form())
			{
				TextBox box = new TextBox { Bounds = new Rectangle(8, 8, 244, 20) };
				Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Bounds = new Rectangle(96, 36, 75, 23) };
				Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(177, 36, 75, 23) };
				prompt.Text = "查询";
				prompt.ClientSize = new Size(260, 67);
				prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
				prompt.Controls.AddRange(new System.Windows.Forms.Control[] { box, ok, cancel });
				prompt.AcceptButton = ok;
				prompt.CancelButton = cancel;
				// Only OK applies the text; confirming with empty text shows all rows again.
				if (prompt.ShowDialog(this) == DialogResult.OK)
				{
					this.Query(box.Text);
				}
			}
		}

		private void OnSort(object sender, EventArgs e)
		{
			DataView view = this.View;
			if (view == null)
			{
				return;
			}
			// Indexes the same displayed-column list that Columns returns, using the current
			// cell's column number. The brackets let names with spaces or symbols work in the sort
			// expression.
			string column = "[" + this.Columns(this.Manager)[this.CurrentCell.ColumnNumber].MappingName + "]";
			// Sorting twice on the same column flips it to descending. A third sort sees "[x]
			// DESC", which differs from "[x]", and goes back to ascending.
			view.Sort = view.Sort == column ? column + " DESC" : column;
		}

		private void OnCopy(object sender, EventArgs e)
		{
			CurrencyManager cm = this.Manager;
			if (cm == null)
			{
				return;
			}
			// Copies only the checked rows when at least one row is checked, otherwise every row.
			// Passing true keeps the text on the clipboard after the program exits.
			Clipboard.SetDataObject(this.RowsText(cm, Enumerable.Range(0, cm.Count).Any(this.IsSelected)), true);
		}

		private void OnPaste(object sender, EventArgs e)
		{
			DataView view = this.View;
			// Pasting is refused on a read-only grid or when the list isn't a DataView.
			if (view == null || this.ReadOnly)
			{
				return;
			}
			DataGridColumnStyle[] columns = this.Columns(this.Manager);
			// Dropping carriage returns lets CRLF and LF text split into the same lines.
			string[] lines = Clipboard.GetText().Replace("\r", "").Split('\n');
			List<DataRow> rows = new List<DataRow>();
			try
			{
				for (int i = lines[0] == string.Join("\t", this.Cells(this.Manager, columns, -1)) ? 1 : 0; i < lines.Length; i++)
				{
					// Blank lines add no row, such as the one a trailing newline leaves at the
					// end.
					if (lines[i] == "")
					{
						continue;
					}
					string[] cells = lines[i].Split('\t');
					DataRow row = view.Table.NewRow();
					// Cells map to displayed columns by position. Extra cells are ignored, and
					// columns without a cell keep the new row's defaults.
					for (int j = 0; j < cells.Length && j < columns.Length; j++)
					{
						// Assigning a string converts it to the column's type. A value like "x"
						// for a double column throws ArgumentException, as does a MappingName that
						// isn't a table column.
						row[columns[j].MappingName] = cells[j] == "" ? (object)DBNull.Value : cells[j];
					}
					rows.Add(row);
				}
			}
			catch (ArgumentException ex)
			{
				// 有格转不成列的类型时不贴
				MessageBox.Show(this, ex.Message, "粘贴");
				return;
			}
			// Rows are added only after every line has converted, so the paste is all-or-nothing
			// across lines.
			rows.ForEach(view.Table.Rows.Add);
		}

		private void OnExcel(object sender, EventArgs e)
		{
			if (this.Manager == null)
			{
				return;
			}
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				// The saved file holds tab-separated Unicode text, not a binary workbook, under an
				// .xls name.
				dialog.Filter = "Excel 文件 (*.xls)|*.xls";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					this.ExportExcel(dialog.FileName);
				}
			}
		}

		private void OnPrint(object sender, EventArgs e)
		{
			if (this.Manager == null)
			{
				return;
			}
			// The sender decides between printing at once with the document's current settings and
			// showing the preview dialog.
			if (sender == this.miPrint)
			{
				this.PrintDocument.Print();
				return;
			}
			using (PrintPreviewDialog dialog = new PrintPreviewDialog())
			{
				dialog.Document = this.PrintDocument;
				dialog.ShowDialog(this);
			}
		}

		private void OnBeginPrint(object sender, PrintEventArgs e)
		{
			// Each print job, including each preview render, starts again from the first row.
			this.printRow = 0;
		}

		/// <summary>
		/// 每页先印列标题，再按列宽印各行，印不下的留到下一页。
		/// </summary>
		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			CurrencyManager cm = this.Manager;
			DataGridColumnStyle[] columns = this.Columns(cm);
			// Each printed line is one font height tall, measured in this page's Graphics units.
			float height = this.Font.GetHeight(e.Graphics);
			string[] cells = this.Cells(cm, columns, -1);
			// cells starts as the header line, printed at the top margin of every page. After each
			// line, the next data row is fetched, or null ends the page.
			for (float y = e.MarginBounds.Top; cells != null; y += height)
			{
				float x = e.MarginBounds.Left;
				for (int i = 0; i < cells.Length; i++)
				{
					// 截去超出列宽的字（Mono 打印时不按矩形裁剪）
					string cell = cells[i];
					// Widths are measured with the same Graphics and Font used to draw. The loop
					// also stops once the text is empty.
					while (cell.Length > 0 && e.Graphics.MeasureString(cell, this.Font).Width > columns[i].Width)
					{
						cell = cell.Substring(0, cell.Length - 1);
					}
					e.Graphics.DrawString(cell, this.Font, Brushes.Black, x, y);
					x += columns[i].Width;
				}
				// A further row is taken only if rows remain and its line would still end within
				// the bottom margin. The check is y + 2·height because y is the line just drawn.
				// E.g. with height 20, top 100 and bottom 1000, the check at y=960 gives 1000 ≤
				// 1000, so a row prints at 980; the check at 980 gives 1020 and ends the page.
				cells = this.printRow < cm.Count && y + 2 * height <= e.MarginBounds.Bottom ? this.Cells(cm, columns, this.printRow++) : null;
			}
			// More pages follow while unprinted rows remain. printRow carries into the next page,
			// which again starts with the header.
			e.HasMorePages = this.printRow < cm.Count;
		}

		private void OnMove(object sender, EventArgs e)
		{
			CurrencyManager cm = this.Manager;
			if (cm != null)
			{
				// First goes to 0, last to Count-1, and next and previous step one from Position.
				// CurrencyManager clamps out-of-range positions, so previous at row 0 stays at 0,
				// and next on the last row stays there.
				cm.Position = sender == this.miFirst ? 0 : sender == this.miLast ? cm.Count - 1 : cm.Position + (sender == this.miNext ? 1 : -1);
			}
		}
	}
}
