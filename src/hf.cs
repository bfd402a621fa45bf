// Whether typed letters go to the code buffer.
internal static class hf {
	internal static bool csm() {
		return global::CGameSys.m_DemoMode != global::gm.Play;
	}
}
