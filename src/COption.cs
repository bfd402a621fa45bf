// An option of the game, kept as a number.
internal class COption {
	internal double m_Value;

	internal int cik() {
		return (int) m_Value;
	}

	internal bool cil() {
		return m_Value != 0;
	}

	internal void cin(double value) {
		m_Value = value;
	}
}
