// Player souls: who controls a player and the figures saved with it.
internal static class ei {
	internal class c {
		internal global::ee Soul;
		internal sbyte Level;
		internal byte AutoPos;
		/// <summary>
		/// All seven rows of three are made by the constructor, so none is null.
		/// </summary>
		internal int[][] dqj = new int[7][];
		internal bool dqm;

		internal c() {
			for (int i = 0; i < 7; i++)
				dqj[i] = new int[3];
		}

		/// <summary>
		/// Writes Level, AutoPos, the 21 ints row by row and dqm; Load reads them back in the same
		/// order and types, and Soul is not saved.
		/// </summary>
		internal void bih(global::iv a) {
			a.dsw(Level);
			a.dsv(AutoPos);
			for (int i = 0; i < 7; i++)
			for (int j = 0; j < 3; j++)
				a.dsp(dqj[i][j]);
			a.dsr(dqm);
		}

		internal void Load(global::iv a, int version) {
			Level = a.dsf();
			AutoPos = a.dse();
			for (int i = 0; i < 7; i++)
			for (int j = 0; j < 3; j++)
				dqj[i][j] = a.dry();
			dqm = a.dsa();
		}

		internal static class ao {
			internal static int big() {
				return 1;
			}
		}
	}
}
