// A player's inputs waiting to be sent.
internal class CInputQ : global::System.Collections.Generic.Queue<global::cl.d> {
	internal void bve() {
		Clear();
	}
}
