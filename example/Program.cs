/*
 * Starts the Windows Forms message loop with FrmIndentNoSale as the main window.
 */
using System;
using System.Windows.Forms;
using EvtaDor.BizPeri.Client.WinUI;

namespace BizPeri.Example
{
	/// <summary>
	/// 代替 BizPeri 客户端打开订货未销画面。
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.Run(new FrmIndentNoSale());
		}
	}
}
