// Stand-in for a player's animation: records the animation asked for.
internal class CAnim {
	internal global::bp m_Anim;

	internal void bhf(global::bp anim, bool loop, global::hj time, global::bp next) {
		m_Anim = anim;
	}
}
