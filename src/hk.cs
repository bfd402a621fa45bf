// Rounding and random values as hj, drawn on CGameSys.m_Random.
internal static class hk {
	internal const float hjh = 0.5f;

	internal static global::hj cwy(int n) {
		return new global::hj { m_Value = global::CGameSys.m_Random.Next() / 4294967296.0 * n };
	}

	internal static global::hj cxa(int n) {
		return cwy(1) / (1 << n);
	}
}
