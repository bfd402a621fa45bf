// Stand-in for a renderer effect: counts the times it is shown.
internal class CEffect {
	internal int m_Shown;

	internal void btd() {
		m_Shown++;
	}
}
