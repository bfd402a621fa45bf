// The game's time, options, courts and the texts it shows.
internal static class CGameTe {
	internal static global::hj czu;
	internal static global::COption eys = new global::COption { m_Value = 1 };
	internal static n.CCourt exm;
	internal static n.CCourt exn;
	internal static int exp;

	internal static void bpb(string key, object[] args) {
		bpc(string.Format(global::ho.dbz(key, true, false), args), args);
	}

	// Stand-in for the screen: the console.
	internal static void bpc(string text, object[] args) {
		global::System.Console.WriteLine(text);
	}
}
