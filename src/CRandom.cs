// The three-word generator of the game: L'Ecuyer's taus88.
internal class CRandom {
	internal uint ihv;
	internal uint ihw;
	internal uint ihx;

	internal void dnt(uint a, uint b, uint c) {
		ihv = a;
		ihw = b;
		ihx = c;
	}

	internal uint Next() {
		// Each word steps its own register; the masks clear the low 1, 3 and 4 bits before the
		// left shifts, and Next XORs the three words.
		ihv = ((ihv & 4294967294u) << 12) ^ (((ihv << 13) ^ ihv) >> 19);
		ihw = ((ihw & 4294967288u) << 4) ^ (((ihw << 2) ^ ihw) >> 25);
		ihx = ((ihx & 4294967280u) << 17) ^ (((ihx << 3) ^ ihx) >> 11);
		return ihv ^ ihw ^ ihx;
	}
}
