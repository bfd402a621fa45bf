// A player's bank: the tour it plays.
internal class CPlayerBnk {
	internal int TourNum = -1;

	internal static int bkq() {
		return 4;
	}

	internal void bkr(global::iv a, bool demo) {
		a.dsp(TourNum);
	}

	internal void Load(global::iv a, int version, bool demo) {
		TourNum = a.dry();
	}
}
