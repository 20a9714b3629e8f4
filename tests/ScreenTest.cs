/*
 * Drives FrmIndentNoSale and IKExtendGrid through real forms, menus, the clipboard and printing.
 * Bind shows a grid over table "T" with a style whose 数量 column uses "F2", so copied and exported
 * text holds formatted numbers. Protected handlers are reached by reflection through Call, and
 * menu actions by clicking items found by text. Parallel runs are off because the tests share the
 * clipboard and open forms.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EvtaDor.BizPeri.Client.WinUI;
using Infoking.BizPeri.Windows.Control;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BizPeri.Tests
{
	/// <summary>
	/// 订货未销画面及其控件的测试。
	/// </summary>
	public class ScreenTest
	{
		/// <summary>
		/// Header plus the two rows of Bind(2), whose counts 2 and 1 are formatted with F2.
		/// </summary>
		private const string TwoRows = "名称\t数量\r\n项0\t2.00\r\n项1\t1.00";

		private static DataTable Table(int rows)
		{
			DataTable table = new DataTable("T");
			table.Columns.Add("名称");
			table.Columns.Add("数量", typeof(double));
			for (int i = 0; i < rows; i++)
			{
				// Row i holds "项"+i and rows-i, so Table(3) gives counts 3, 2 and 1. Sorting by
				// count therefore reverses the name order.
				table.Rows.Add("项" + i, rows - i);
			}
			return table;
		}

		private static IKExtendGrid Bind(int rows)
		{
			Form form = new Form();
			DataGridTableStyle style = new DataGridTableStyle();
			style.MappingName = "T";
			foreach (string name in new string[] { "名称", "数量" })
			{
				DataGridTextBoxColumn column = new DataGridTextBoxColumn();
				column.MappingName = column.HeaderText = name;
				column.Format = name == "数量" ? "F2" : "";
				style.GridColumnStyles.Add(column);
			}
			IKExtendGrid grid = new IKExtendGrid();
			grid.TableStyles.Add(style);
			form.Controls.Add(grid);
			// The style's MappingName "T" matches the table's name, so the grid and its Columns
			// use the styled, formatted columns.
			grid.DataSource = Table(rows);
			form.Show();
			return grid;
		}

		private static void Click(IKExtendGrid grid, string text)
		{
			// Single fails the test unless exactly one item has this text.
			grid.ContextMenu.MenuItems.Cast<MenuItem>().Single(item => item.Text == text).PerformClick();
		}

		private static DataView View(IKExtendGrid grid)
		{
			return ((DataTable)grid.DataSource).DefaultView;
		}

		private static void Call(System.Windows.Forms.Control control, string method, object args)
		{
			// Takes the protected method from Control itself. Invoke still dispatches virtually,
			// so the overrides in the grid or label run.
			typeof(System.Windows.Forms.Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
		}

		private static string Headers(DataGrid grid)
		{
			return string.Join(" ", grid.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(column => column.HeaderText));
		}

		[Fact]
		public void ScreenOpensWithGridsAndMenu()
		{
			using (FrmIndentNoSale form = new FrmIndentNoSale())
			{
				form.Show();
				IKExtendGrid bill = (IKExtendGrid)form.Controls["dgBill"];
				DataGrid product = (DataGrid)form.Controls["dgProduct"];
				Assert.Equal("单号 订货日期 客户编号 客户简称", Headers(bill));
				Assert.False(bill.CaptionVisible);
				Assert.Equal("产品编号 产品名称 订货数量 销货数量 可用数量 库存数量", Headers(product));
				Assert.Equal("订货明细", product.CaptionText);
				MenuItem[] items = bill.ContextMenu.MenuItems.Cast<MenuItem>().ToArray();
				// Hidden items are shown in parentheses, so this checks both the order and which
				// single item is hidden.
				Assert.Equal("刷新 - 查询 排序 (-) 复制 粘贴 导出Excel 打印 打印预览 - 第一条 上一条 下一条 最后一条", string.Join(" ", items.Select(item => item.Visible ? item.Text : "(" + item.Text + ")")));
				foreach (MenuItem item in items)
				{
					// Each item is clicked once; this part passes as long as no click throws.
					item.PerformClick();
				}
				Call(bill, "OnLeave", System.EventArgs.Empty);
			}
		}

		[Fact]
		public void RowHeaderClickChecksAndUnchecksRow()
		{
			using (FrmIndentNoSale form = new FrmIndentNoSale())
			{
				DataGrid grid = (DataGrid)form.Controls["dgProduct"];
				grid.DataSource = Table(3);
				form.Show();
				foreach (int row in new int[] { 0, 2, 0 })
				{
					// Each click lands at x=5, two pixels below the top of the row's first cell,
					// inside that row's header. Row 0 is clicked twice, so only row 2 ends
					// checked.
					Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, grid.GetCellBounds(row, 0).Y + 2, 0));
				}
				Assert.Equal("FalseFalseTrue", "" + grid.IsSelected(0) + grid.IsSelected(1) + grid.IsSelected(2));
			}
		}

		[Fact]
		public void GradualLabelPaintsFromStartColorToEndOrBackColor()
		{
			using (Bitmap bitmap = new Bitmap(200, 10))
			using (IKGradualLabel label = new IKGradualLabel(new System.ComponentModel.Container()))
			{
				label.Size = bitmap.Size;
				label.BackColor = Color.White;
				label.StartColor = Color.FromArgb(10, 108, 206);
				// In both cases the left edge keeps the start color's low red and the right edge
				// has red near 255. Only blue tells them apart: high when blending to the White
				// BackColor, low when blending to Red.
				foreach (Color end in new Color[] { Color.Empty, Color.Red })
				{
					label.EndColor = end;
					Call(label, "OnPaintBackground", new PaintEventArgs(Graphics.FromImage(bitmap), label.ClientRectangle));
					Assert.True(bitmap.GetPixel(0, 5).R < 20 && bitmap.GetPixel(199, 5).R > 240);
					Assert.Equal(end.IsEmpty, bitmap.GetPixel(199, 5).B > 240);
				}
			}
		}

		[Fact]
		public void QueryKeepsRowsContainingTextAndEmptyTextShowsAll()
		{
			IKExtendGrid grid = Bind(12);
			// Names run 项0 to 项11, and 项1, 项10 and 项11 contain 项1, hence 3.
			grid.Query("项1");
			Assert.Equal(3, View(grid).Count);
			// Quote, bracket and percent are matched literally, and no row contains them.
			grid.Query("'[%");
			Assert.Empty(View(grid));
			grid.Query("");
			Assert.Equal(12, View(grid).Count);
		}

		[Fact]
		public void SortAscendingThenDescendingAndRefreshRestoresAll()
		{
			IKExtendGrid grid = Bind(3);
			// Column 1 is 数量, so ascending order puts 项2, with count 1, first; the second click
			// sorts descending.
			grid.CurrentCell = new DataGridCell(0, 1);
			Click(grid, "排序");
			Assert.Equal("项2", View(grid)[0]["名称"]);
			Click(grid, "排序");
			Assert.Equal("项0", View(grid)[0]["名称"]);
			// The filter is left in place to show that refresh clears it along with the sort.
			grid.Query("项1");
			Click(grid, "刷新");
			Assert.Equal("项0项1项2", string.Concat(View(grid).Cast<DataRowView>().Select(row => row["名称"])));
		}

		[Fact]
		public void CopyPutsCheckedRowsOrAllAsFormattedText()
		{
			IKExtendGrid grid = Bind(2);
			Click(grid, "复制");
			Assert.Equal(TwoRows, Clipboard.GetText());
			// Checking row 1 makes copy take only that row.
			grid.Select(1);
			Click(grid, "复制");
			Assert.Equal("名称\t数量\r\n项1\t1.00", Clipboard.GetText());
		}

		[Fact]
		public void PasteAppendsRowsUnlessReadOnly()
		{
			IKExtendGrid grid = Bind(1);
			DataTable table = (DataTable)grid.DataSource;
			// The header line matches the grid's own, so only one row is added, with 3.50
			// converted to 3.5.
			Clipboard.SetDataObject("名称\t数量\r\n新\t3.50\r\n", true);
			Click(grid, "粘贴");
			Assert.Equal(3.5, table.Rows[1]["数量"]);
			Clipboard.SetDataObject("新\t3\r\n坏\tx", true);
			// The failed paste shows a modal message box. The timer closes the last open form on
			// its tick, so the click returns.
			using (Timer timer = new Timer { Enabled = true })
			{
				timer.Tick += delegate { Application.OpenForms[Application.OpenForms.Count - 1].Close(); };
				Click(grid, "粘贴");
			}
			// Neither the rejected paste nor the read-only attempt adds rows, leaving the first
			// and the pasted row.
			grid.ReadOnly = true;
			Click(grid, "粘贴");
			Assert.Equal(2, table.Rows.Count);
		}

		[Fact]
		public void ExportExcelWritesAllRowsAsUnicodeText()
		{
			IKExtendGrid grid = Bind(2);
			string file = Path.GetTempFileName();
			// A checked row shows that export ignores selection.
			grid.Select(0);
			grid.ExportExcel(file);
			Assert.Equal(TwoRows, File.ReadAllText(file, Encoding.Unicode));
			File.Delete(file);
		}

		[Fact]
		public void PrintDrawsAllRowsOnAsManyPagesAsNeeded()
		{
			IKExtendGrid grid = Bind(100);
			PreviewPrintController preview = new PreviewPrintController();
			grid.PrintDocument.PrintController = preview;
			Click(grid, "打印");
			// 100 rows don't fit on one page at the default margins and font, so printing takes
			// two pages.
			Assert.Equal(2, preview.GetPreviewPageInfo().Length);
		}

		[Fact]
		public void MovesStayWithinRows()
		{
			IKExtendGrid grid = Bind(3);
			BindingManagerBase rows = grid.BindingContext[grid.DataSource];
			// Previous at row 0 stays at 0, and next after last stays on the last row.
			Click(grid, "上一条");
			Assert.Equal(0, rows.Position);
			Click(grid, "下一条");
			Assert.Equal(1, rows.Position);
			Click(grid, "最后一条");
			Click(grid, "下一条");
			Assert.Equal(2, rows.Position);
			Click(grid, "第一条");
			Assert.Equal(0, rows.Position);
		}
	}
}
