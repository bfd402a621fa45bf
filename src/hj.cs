// A number with a fraction: times in ms, positions and speeds.
internal struct hj {
	internal double m_Value;

	internal hj(int value) {
		m_Value = value;
	}

	/// <summary>
	/// Truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
	/// </summary>
	internal int cwg() {
		return (int) m_Value;
	}

	public static explicit operator hj(int value) {
		return new hj(value);
	}

	/// <summary>
	/// Any non-zero value is true, so 0.5 is true.
	/// </summary>
	public static explicit operator bool(hj a) {
		return a.m_Value != 0;
	}

	public static hj operator +(hj a, hj b) {
		return new hj { m_Value = a.m_Value + b.m_Value };
	}

	public static hj operator +(hj a, int b) {
		return new hj { m_Value = a.m_Value + b };
	}

	/// <summary>
	/// Reuses the hj-first operator, so int + hj equals hj + int; the int * hj operator does the
	/// same.
	/// </summary>
	public static hj operator +(int a, hj b) {
		return b + a;
	}

	public static hj operator *(hj a, int b) {
		return new hj { m_Value = a.m_Value * b };
	}

	public static hj operator *(int a, hj b) {
		return b * a;
	}

	/// <summary>
	/// Division stays fractional: hj(1) / 2 is 0.5, not 0.
	/// </summary>
	public static hj operator /(hj a, int b) {
		return new hj { m_Value = a.m_Value / b };
	}
}
