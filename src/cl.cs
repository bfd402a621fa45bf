// The network: the lag and one frame's input of a player.
internal static class cl {
	// Stand-in for the network: no lag.
	internal static float og() {
		return 0f;
	}

	internal struct d {
		internal int Direction;
		internal int Amplitude;
		internal int Button;
		internal int Score;

		internal uint Data {
			get {
				return (uint) (Direction & 255) | (uint) (Amplitude & 255) << 8 | (uint) (Button & 16383) << 16 | (uint) (Score & 3) << 30;
			}
		}
	}
}
