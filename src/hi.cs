// Conversions of hj.
internal static class hi {
	internal static float cve(global::hj a) {
		return (float) a.m_Value;
	}
}
