// The ball size option.
internal static class fx {
	internal static global::COption fcu = new global::COption();
}
