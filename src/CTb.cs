// Figures of the match that the demo header carries.
internal class CTb {
	internal int abu;
	internal float abx;
	internal uint abt;
}
