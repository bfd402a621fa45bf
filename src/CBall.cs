// The ball, whose fields the rally engine moves.
internal class CBall {
	/// <summary>
	/// CCourt.il sets this back to 0.
	/// </summary>
	internal int fdy;
	/// <summary>
	/// MatchTests expects CCourt.jg to give 0 when this is 3 and 1 when it is -3.
	/// </summary>
	internal int fdu;
	internal int fdx;
	internal global::CSide fdv;
	internal global::hj cyj;
	internal global::hj fem;
	internal global::hj vf;
	internal bool fer;
	internal global::hj fen;
	internal global::hj feo;
	internal global::hj fep;
	internal global::CBounds feq = new global::CBounds();
	internal global::hj x;
	internal global::hj y;
	internal global::hj z;
}
