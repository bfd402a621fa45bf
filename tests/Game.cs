// Starts the program as the engine does, and the court it plays on.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

internal static class Game {
	internal static global::System.IO.StringWriter m_Out;

	/// <summary>
	/// Each run goes through Engine.Main, whose Start makes new courts; args become the demo name.
	/// </summary>
	internal static string Run(string lines, params string[] args) {
		Capture();
		global::System.Console.SetIn(new global::System.IO.StringReader(lines));
		UnityEngine.Engine.Main(args);
		return m_Out.ToString();
	}

	internal static string Keys(string code) {
		// Each letter becomes its own uppercase line, one key per frame: "ab" gives "A\nB\n".
		return string.Join("\n", code.ToUpperInvariant().ToCharArray()) + "\n";
	}

	internal static n.CCourt Court() {
		Capture();
		global::CGameSys.m_DemoName = null;
		// Start without a demo name makes fresh courts and opens no file.
		new global::CGameSys().Start();
		return global::CGameTe.exm;
	}

	internal static object Var(string name) {
		object value;
		return global::im.fmp.m_Vars.TryGetValue(name, out value) ? value : null;
	}

	static void Capture() {
		m_Out = new global::System.IO.StringWriter();
		global::System.Console.SetOut(m_Out);
		global::System.Console.SetError(m_Out);
		// HUD variables and the sound statics are cleared, as they outlive a run.
		global::im.fmp.m_Vars.Clear();
		global::id.m_Cue = null;
		global::id.ief = null;
	}
}
