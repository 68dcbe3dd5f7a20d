/*
 * Labels the about dialog with the name and version of the executing assembly.
 */
using System.Reflection;
using System.Windows.Forms;

namespace k_config{
	/// <summary>
	/// バージョン情報ダイアログクラス
	/// </summary>
	public partial class FormVersion : Form {

		public FormVersion() {
			// This must come first, because it creates both labels and they are null before it
			// runs.
			this.InitializeComponent();

			// ビルドしたアセンブリから名前とバージョンを表示
			AssemblyName name = Assembly.GetExecutingAssembly().GetName();
			this.labelName.Text = name.Name;
			this.labelVersion.Text = "バージョン " + name.Version.ToString();
		}
	}
}
