// Four bounds of the ball's play.
internal class CBounds {
	internal global::hj vd;
	internal global::hj ve;
	internal global::hj vf;
	internal global::hj vg;
}
