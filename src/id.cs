// Stand-in for the sound device: records the crowd sound and the announcer's cue asked for.
internal static class id {
	internal static UnityEngine.AudioClip ief;
	internal static global::bk m_Crowd;
	internal static global::cd? m_Cue;
}
