// The text table and the return to the menu.
internal static class ho {
	internal static bool htu;
	internal static global::System.Collections.Generic.Dictionary<string, string> m_Texts;

	internal static string dbz(string key, bool warn, bool raw) {
		// Text.txt in the program's folder is read once, at the first lookup; each line splits at
		// its first '=' into key and text, a later duplicate key winning.
		if (m_Texts == null) {
			m_Texts = new global::System.Collections.Generic.Dictionary<string, string>();
			foreach (string line in global::System.IO.File.ReadAllLines(global::System.IO.Path.Combine(global::System.AppContext.BaseDirectory, "Text.txt"))) {
				int index = line.IndexOf('=');
				m_Texts[line.Substring(0, index)] = line.Substring(index + 1);
			}
		}

		// An unknown key throws KeyNotFoundException.
		return m_Texts[key];
	}
}
