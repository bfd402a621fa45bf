// A side of the court, +1 or -1.
internal struct CSide {
	internal int hu;

	internal void bgi() {
		hu = -hu;
	}

	internal void Set(int value) {
		hu = value;
	}

	public static int operator *(int a, CSide b) {
		return a * b.hu;
	}

	public static int operator *(CSide a, int b) {
		return a.hu * b;
	}
}
