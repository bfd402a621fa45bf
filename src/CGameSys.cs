// The start: the class the engine calls once, then once a frame, then at the end.
internal class CGameSys {
	internal static global::CRandom m_Random = new global::CRandom();
	internal static global::iv m_pDemoFile;
	internal static string m_DemoName;
	internal static global::gm m_DemoMode;
	internal static global::CGameSys m_pCurrent;

	internal void Start() {
		global::CGameTe.exm = new n.CCourt();
		global::CGameTe.exn = new n.CCourt();
		m_pCurrent = this;
		// Seeds the generator from the tick count and two fixed words, so the sequence changes
		// with the start time.
		m_Random.dnt((uint) global::System.Environment.TickCount, 613566701u, 858993401u);
		m_DemoMode = global::gm.None;
		// An existing demo file is opened and read by exm.jo for playback; otherwise it is created
		// and exm.jn writes into it for recording.
		if (!string.IsNullOrEmpty(m_DemoName)) {
			if (global::System.IO.File.Exists(m_DemoName)) {
				m_pDemoFile = new global::iv(global::System.IO.File.Open(m_DemoName, global::System.IO.FileMode.Open));
				m_DemoMode = global::gm.Play;
				global::CGameTe.exm.jo(m_pDemoFile);
			}
			else {
				m_pDemoFile = new global::iv(global::System.IO.File.Create(m_DemoName));
				m_DemoMode = global::gm.Record;
				global::CGameTe.exm.jn(m_pDemoFile);
			}
		}
	}

	internal void Update() {
		// Each frame adds 20 ms; im.cb keeps the time in seconds, so 50 frames give 1.0.
		global::CGameTe.czu += 20;
		global::im.cb = global::CGameTe.czu.m_Value / 1000;
		global::CGameTe.exm.jh();
		global::CGameTe.exm.ji();
		// In record mode jp writes a record after jh and ji have run.
		if (m_DemoMode == global::gm.Record)
			global::CGameTe.exm.jp();
	}

	internal void OnApplicationQuit() {
		if (m_DemoMode == global::gm.Play)
			global::CGameTe.exm.jq();
		if (m_pDemoFile != null)
			m_pDemoFile.Close();
	}

	internal void cjq() {
		global::CGameTe.exm.oz = -1;
	}
}
