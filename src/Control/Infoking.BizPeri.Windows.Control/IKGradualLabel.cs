/*
 * Paints the label's background as a horizontal LinearGradientBrush across the client area. The
 * brush is disposed after each fill. Both color setters call Invalidate, so a change shows on the
 * next paint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infoking.BizPeri.Windows.Control
{
	/// <summary>
	/// 背景由 StartColor 水平渐变到 EndColor 的标签；EndColor 为空时渐变到 BackColor。
	/// </summary>
	public class IKGradualLabel : Label
	{
		private Color startColor;
		private Color endColor;

		/// <summary>
		/// The label adds itself to container, so disposing the container disposes it too.
		/// </summary>
		public IKGradualLabel(IContainer container)
		{
			container.Add(this);
		}

		public Color StartColor
		{
			get { return this.startColor; }
			set { this.startColor = value; this.Invalidate(); }
		}

		public Color EndColor
		{
			get { return this.endColor; }
			set { this.endColor = value; this.Invalidate(); }
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// An unset field is Color.Empty, so a label given only StartColor still blends toward
			// its BackColor.
			Color end = this.endColor.IsEmpty ? this.BackColor : this.endColor;
			using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, this.startColor, end, LinearGradientMode.Horizontal))
			{
				e.Graphics.FillRectangle(brush, this.ClientRectangle);
			}
		}
	}
}
