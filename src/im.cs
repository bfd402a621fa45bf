// The HUD variables and the time in seconds.
internal static class im {
	internal static global::CVarBnk fmp = new global::CVarBnk();
	internal static double cb;
}
