using System.Collections;

namespace Plugin {
	/// <summary>
	/// A translation plug-in: MainForm creates each public class that implements this from the DLLs in
	/// its plugin folder.
	/// </summary>
	public interface IPlugin {
		string Name { get; }
		/// <summary>
		/// Returns "" when the dictionary fits this plug-in, otherwise the reason it does not.
		/// </summary>
		string Initialize(string targetDB, string myPath);
		string Translate(ref ArrayList docArray);
	}
}
