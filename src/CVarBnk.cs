// A store of variables by section and key.
internal class CVarBnk {
	/// <summary>
	/// Keys are section and key joined by a dot, as "Intern.Retired"; setting a key again replaces
	/// its value.
	/// </summary>
	internal global::System.Collections.Generic.Dictionary<string, object> m_Vars = new global::System.Collections.Generic.Dictionary<string, object>();

	internal void dvo(string section, string key, double value) {
		m_Vars[section + "." + key] = value;
	}

	internal void dvl(string section, string key, string value) {
		m_Vars[section + "." + key] = value;
	}

	internal int dui(string key, int value, bool create) {
		// Takes the joined key as it is and gives value back when that key is missing.
		return m_Vars.TryGetValue(key, out object result) ? global::System.Convert.ToInt32(result) : value;
	}
}
