// The game's small enums, with the members the match code names.
internal enum bw {
	bdb, bdc, bdg, bdh, bdr
}

internal enum bl {
	/// <summary>
	/// Starts at 1, so a default bl of 0 names no member.
	/// </summary>
	xl = 1, xm, xn, xo
}

internal enum dk {
	dew = 1, dex
}

internal enum ee {
	dpo = 1
}

/// <summary>
/// Each member is one bit, so several can be held at once, as bcw | bcx | bcz; uq is none.
/// </summary>
[global::System.Flags]
internal enum bv {
	uq = 0, bcw = 1, bcx = 2, bcy = 4, bcz = 8, bda = 16
}

internal enum bk {
	vh, vr, vs, vt, vu, xd
}

internal enum cd {
	bfz, bga, bgb, bgc, bgd, bge, bgf
}

internal enum ct {
	dad, dae, dag
}

internal enum cw {
	dat, dau
}

internal enum bz {
	bdy
}

internal enum bp {
	Wait, xp
}

internal enum de {
	uq
}

internal enum gm {
	None, Play, Record
}

internal enum fl {
}

internal enum fb {
}

internal enum by {
}

internal static class dl {
	internal enum a {
		dfc
	}
}
