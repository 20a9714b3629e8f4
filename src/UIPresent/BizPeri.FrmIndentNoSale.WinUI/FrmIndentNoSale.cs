/*
 * A maximized, read-only Windows Forms screen titled "订货未销" (ordered, not yet sold). A gradient
 * title label sits on top, a bill grid fills the left, and a product-detail grid is docked right
 * with a splitter between them. Everything is built in InitializeComponent, which the constructor
 * calls.
 */
using System;
using System.Windows.Forms;
using Infoking.BizPeri.Windows.Control;

namespace EvtaDor.BizPeri.Client.WinUI
{
	/// <summary>
	/// Summary description for FrmIndentNoSale.
	/// </summary>
	public class FrmIndentNoSale : System.Windows.Forms.Form
	{
		private Infoking.BizPeri.Windows.Control.IKGradualLabel ikGradualLabel1;
		/// <summary>
		/// Right-docked detail grid of six columns, from product code and name to ordered, sold,
		/// available and stock quantities; the four quantities use format "F2", so 5 shows as
		/// "5.00".
		/// </summary>
		private Infoking.BizPeri.Windows.Control.IKDataGridEx dgProduct;
		private Infoking.BizPeri.Windows.Control.IKDataGridTableStyle ikDataGridTableStyle1;
		private Infoking.BizPeri.Windows.Control.IKDataGridTextBoxColumn ikDataGridTextBoxColumn1;
		private Infoking.BizPeri.Windows.Control.IKDataGridTextBoxColumn ikDataGridTextBoxColumn2;
		private Infoking.BizPeri.Windows.Control.IKDataGridTextBoxColumn ikDataGridTextBoxColumn3;
		private Infoking.BizPeri.Windows.Control.IKDataGridTextBoxColumn ikDataGridTextBoxColumn4;
		private Infoking.BizPeri.Windows.Control.IKDataGridTextBoxColumn ikDataGridTextBoxColumn5;
		private Infoking.BizPeri.Windows.Control.IKDataGridTextBoxColumn ikDataGridTextBoxColumn6;
		/// <summary>
		/// Bill grid listing order number, order date and customer code and short name; it has
		/// SupportPage false and its page-jump buttons are hidden.
		/// </summary>
		private Infoking.BizPeri.Windows.Control.IKExtendGrid dgBill;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		/// <summary>
		/// The 3-pixel splitter lets the user resize the split between the two grids.
		/// </summary>
		private Infoking.Common.Windows.Control.IKSplitter ikSplitter1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FrmIndentNoSale()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ikGradualLabel1 = new Infoking.BizPeri.Windows.Control.IKGradualLabel(this.components);
			this.dgBill = new Infoking.BizPeri.Windows.Control.IKExtendGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgProduct = new Infoking.BizPeri.Windows.Control.IKDataGridEx();
			this.ikDataGridTableStyle1 = new Infoking.BizPeri.Windows.Control.IKDataGridTableStyle();
			this.ikDataGridTextBoxColumn1 = new Infoking.BizPeri.Windows.Control.IKDataGridTextBoxColumn();
			this.ikDataGridTextBoxColumn2 = new Infoking.BizPeri.Windows.Control.IKDataGridTextBoxColumn();
			this.ikDataGridTextBoxColumn3 = new Infoking.BizPeri.Windows.Control.IKDataGridTextBoxColumn();
			this.ikDataGridTextBoxColumn4 = new Infoking.BizPeri.Windows.Control.IKDataGridTextBoxColumn();
			this.ikDataGridTextBoxColumn5 = new Infoking.BizPeri.Windows.Control.IKDataGridTextBoxColumn();
			this.ikDataGridTextBoxColumn6 = new Infoking.BizPeri.Windows.Control.IKDataGridTextBoxColumn();
			this.ikSplitter1 = new Infoking.Common.Windows.Control.IKSplitter();
			((System.ComponentModel.ISupportInitialize)(this.dgProduct)).BeginInit();
			this.SuspendLayout();
			// 
			// ikGradualLabel1
			// 
			this.ikGradualLabel1.BackColor = System.Drawing.Color.White;
			this.ikGradualLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ikGradualLabel1.EndColor = System.Drawing.Color.Empty;
			this.ikGradualLabel1.Font = new System.Drawing.Font("PMingLiU", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.ikGradualLabel1.ForeColor = System.Drawing.Color.White;
			this.ikGradualLabel1.Location = new System.Drawing.Point(0, 0);
			this.ikGradualLabel1.Name = "ikGradualLabel1";
			this.ikGradualLabel1.Size = new System.Drawing.Size(736, 23);
			this.ikGradualLabel1.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(10)), ((System.Byte)(108)), ((System.Byte)(206)));
			this.ikGradualLabel1.TabIndex = 0;
			this.ikGradualLabel1.Text = "订货未销";
			// 
			// dgBill
			// 
			this.dgBill.BackColor = System.Drawing.Color.Lavender;
			this.dgBill.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
			this.dgBill.CaptionFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
			this.dgBill.CaptionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.dgBill.CaptionText = "";
			this.dgBill.CaptionVisiable = false;
			this.dgBill.CurrentPage = 1;
			this.dgBill.DataSourceCount = 0;
			this.dgBill.DataTableStyleName = "";
			this.dgBill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgBill.EnableCopy = true;
			this.dgBill.EnableExcel = true;
			this.dgBill.EnableFirst = true;
			this.dgBill.EnableFirstPage = true;
			this.dgBill.EnableLast = true;
			this.dgBill.EnableLastPage = true;
			this.dgBill.EnableNext = true;
			this.dgBill.EnableNextPage = true;
			this.dgBill.EnablePaste = true;
			this.dgBill.EnablePreview = true;
			this.dgBill.EnablePrevious = true;
			this.dgBill.EnablePrevPage = true;
			this.dgBill.EnablePrint = true;
			this.dgBill.EnableQuery = true;
			this.dgBill.EnableRefresh = true;
			this.dgBill.EnableSort = true;
			this.dgBill.Font = new System.Drawing.Font("SimSun", 11.5F);
			this.dgBill.Location = new System.Drawing.Point(0, 23);
			this.dgBill.Name = "dgBill";
			this.dgBill.ReadOnly = true;
			this.dgBill.RecordCount = 0;
			this.dgBill.RowBeginIndex = 1;
			this.dgBill.RowHeaderCheck = true;
			this.dgBill.ShowRowIndex = true;
			this.dgBill.Size = new System.Drawing.Size(376, 471);
			this.dgBill.SupportPage = false;
			this.dgBill.TabIndex = 2;
			this.dgBill.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								this.dataGridTableStyle1});
			this.dgBill.VisibleCopy = true;
			this.dgBill.VisibleExcel = true;
			this.dgBill.VisibleFirst = true;
			this.dgBill.VisibleFirstPage = false;
			this.dgBill.VisibleLast = true;
			this.dgBill.VisibleLastPage = false;
			this.dgBill.VisibleNext = true;
			this.dgBill.VisibleNextPage = false;
			this.dgBill.VisiblePaste = true;
			this.dgBill.VisiblePreview = true;
			this.dgBill.VisiblePrevious = true;
			this.dgBill.VisiblePrevPage = false;
			this.dgBill.VisiblePrint = true;
			this.dgBill.VisibleQuery = true;
			this.dgBill.VisibleRefresh = true;
			this.dgBill.VisibleSeparatorAfterLast = true;
			this.dgBill.VisibleSeparatorAfterPreview = true;
			this.dgBill.VisibleSeparatorAfterRefresh = true;
			this.dgBill.VisibleSeparatorAfterSort = false;
			this.dgBill.VisibleSort = true;
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.dgBill;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumn1,
																												  this.dataGridTextBoxColumn2,
																												  this.dataGridTextBoxColumn3,
																												  this.dataGridTextBoxColumn4});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "单号";
			this.dataGridTextBoxColumn1.MappingName = "";
			this.dataGridTextBoxColumn1.Width = 135;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "订货日期";
			this.dataGridTextBoxColumn2.MappingName = "";
			this.dataGridTextBoxColumn2.Width = 90;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Format = "";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.HeaderText = "客户编号";
			this.dataGridTextBoxColumn3.MappingName = "";
			this.dataGridTextBoxColumn3.Width = 135;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Format = "";
			this.dataGridTextBoxColumn4.FormatInfo = null;
			this.dataGridTextBoxColumn4.HeaderText = "客户简称";
			this.dataGridTextBoxColumn4.MappingName = "";
			this.dataGridTextBoxColumn4.Width = 135;
			// 
			// dgProduct
			// 
			this.dgProduct.BackgroundColor = System.Drawing.Color.White;
			this.dgProduct.CaptionBackColor = System.Drawing.Color.CornflowerBlue;
			this.dgProduct.CaptionForeColor = System.Drawing.Color.White;
			this.dgProduct.CaptionText = "订货明细";
			this.dgProduct.DataMember = "";
			this.dgProduct.Dock = System.Windows.Forms.DockStyle.Right;
			this.dgProduct.Font = new System.Drawing.Font("SimSun", 11.5F);
			this.dgProduct.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgProduct.Location = new System.Drawing.Point(376, 23);
			this.dgProduct.Name = "dgProduct";
			this.dgProduct.NoMember = null;
			this.dgProduct.ReadOnly = true;
			this.dgProduct.RowBeginIndex = 1;
			this.dgProduct.RowHeaderCheck = true;
			this.dgProduct.ShowRowIndex = true;
			this.dgProduct.Size = new System.Drawing.Size(360, 471);
			this.dgProduct.TabIndex = 1;
			this.dgProduct.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								   this.ikDataGridTableStyle1});
			// 
			// ikDataGridTableStyle1
			// 
			this.ikDataGridTableStyle1.DataGrid = this.dgProduct;
			this.ikDataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													this.ikDataGridTextBoxColumn1,
																													this.ikDataGridTextBoxColumn2,
																													this.ikDataGridTextBoxColumn3,
																													this.ikDataGridTextBoxColumn4,
																													this.ikDataGridTextBoxColumn5,
																													this.ikDataGridTextBoxColumn6});
			this.ikDataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.ikDataGridTableStyle1.MappingName = "";
			// 
			// ikDataGridTextBoxColumn1
			// 
			this.ikDataGridTextBoxColumn1.Format = "";
			this.ikDataGridTextBoxColumn1.FormatInfo = null;
			this.ikDataGridTextBoxColumn1.HeaderText = "产品编号";
			this.ikDataGridTextBoxColumn1.MappingName = "";
			this.ikDataGridTextBoxColumn1.Width = 135;
			// 
			// ikDataGridTextBoxColumn2
			// 
			this.ikDataGridTextBoxColumn2.Format = "";
			this.ikDataGridTextBoxColumn2.FormatInfo = null;
			this.ikDataGridTextBoxColumn2.HeaderText = "产品名称";
			this.ikDataGridTextBoxColumn2.MappingName = "";
			this.ikDataGridTextBoxColumn2.Width = 135;
			// 
			// ikDataGridTextBoxColumn3
			// 
			this.ikDataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.ikDataGridTextBoxColumn3.Format = "F2";
			this.ikDataGridTextBoxColumn3.FormatInfo = null;
			this.ikDataGridTextBoxColumn3.HeaderText = "订货数量";
			this.ikDataGridTextBoxColumn3.MappingName = "";
			this.ikDataGridTextBoxColumn3.Width = 75;
			// 
			// ikDataGridTextBoxColumn4
			// 
			this.ikDataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.ikDataGridTextBoxColumn4.Format = "F2";
			this.ikDataGridTextBoxColumn4.FormatInfo = null;
			this.ikDataGridTextBoxColumn4.HeaderText = "销货数量";
			this.ikDataGridTextBoxColumn4.MappingName = "";
			this.ikDataGridTextBoxColumn4.Width = 75;
			// 
			// ikDataGridTextBoxColumn5
			// 
			this.ikDataGridTextBoxColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.ikDataGridTextBoxColumn5.Format = "F2";
			this.ikDataGridTextBoxColumn5.FormatInfo = null;
			this.ikDataGridTextBoxColumn5.HeaderText = "可用数量";
			this.ikDataGridTextBoxColumn5.MappingName = "";
			this.ikDataGridTextBoxColumn5.Width = 75;
			// 
			// ikDataGridTextBoxColumn6
			// 
			this.ikDataGridTextBoxColumn6.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.ikDataGridTextBoxColumn6.Format = "F2";
			this.ikDataGridTextBoxColumn6.FormatInfo = null;
			this.ikDataGridTextBoxColumn6.HeaderText = "库存数量";
			this.ikDataGridTextBoxColumn6.MappingName = "";
			this.ikDataGridTextBoxColumn6.Width = 75;
			// 
			// ikSplitter1
			// 
			this.ikSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.ikSplitter1.Location = new System.Drawing.Point(373, 23);
			this.ikSplitter1.Name = "ikSplitter1";
			this.ikSplitter1.Size = new System.Drawing.Size(3, 471);
			this.ikSplitter1.TabIndex = 3;
			this.ikSplitter1.TabStop = false;
			// 
			// FrmIndentNoSale
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 18);
			this.ClientSize = new System.Drawing.Size(736, 494);
			this.Controls.Add(this.ikSplitter1);
			this.Controls.Add(this.dgBill);
			this.Controls.Add(this.dgProduct);
			this.Controls.Add(this.ikGradualLabel1);
			this.Font = new System.Drawing.Font("SimSun", 11.25F);
			this.Name = "FrmIndentNoSale";
			this.Text = "订货未销";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.dgProduct)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The components container holds ikGradualLabel1, so disposing it frees that label
				// too.
				if( components != null )
					components.Dispose();
			}
			// Runs whether or not disposing is true; only managed components are skipped on the
			// finalizer path.
			base.Dispose( disposing );
		}
	}
}
