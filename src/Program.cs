using System;
using System.Windows.Forms;

namespace k_config{
	/// <summary>
	/// アプリケーションの開始クラス
	/// </summary>
	static class Program {

		/// <summary>
		/// アプリケーションのメインエントリポイント
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.Run(new Form1());
		}
	}
}
