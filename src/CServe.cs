// The serve being played, filled by the rally engine.
internal class CServe {
	internal global::ct fza;
}
