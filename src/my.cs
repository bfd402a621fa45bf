// The game mode and the network's counts.
internal static class my {
	internal static global::my.a kgk;
	internal static int pm;
	internal static int kkw;

	internal enum a {
		Online = 1
	}
}
