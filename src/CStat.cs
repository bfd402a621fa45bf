// A team's statistics in one set.
internal class CStat {
	internal int[] ho = new int[13];
}
