// A player on the court.
internal class gb {
	internal static global::hj fom;
	internal static global::hj fon;
	internal static global::hj fou;
	internal static global::hj foo;
	internal static global::hj foq;
	internal static global::hj fov;
	internal static global::hj fow;
	internal static global::hj fop;
	internal static global::hj csr;
	internal static global::hj css;
	internal static global::hj fxe;
	internal static global::hj[] eow = new global::hj[43];

	internal global::dk fus;
	internal global::de bhs;
	internal global::CSide bil;
	internal global::ei.c fqh = new global::ei.c();
	internal global::CPlayerBnk fqy = new global::CPlayerBnk();
	internal global::CVarBnk fzi = new global::CVarBnk();
	internal global::CInputQ gcq = new global::CInputQ();
	internal global::CAnim rx = new global::CAnim();
	internal global::CEffect fvj = new global::CEffect();
	internal global::CEffect fvk = new global::CEffect();
	internal int fve;
	internal int fvf;
	internal int fti;
	internal int fut;
	internal int fxh;
	internal global::hj[] fqi = new global::hj[42];
	internal global::hj[] fqj = new global::hj[42];
	internal global::hj[] fql = new global::hj[38];
	internal int[][] tt = { new int[18], new int[18] };
	internal int[][] fxf = { new int[18], new int[18] };
	internal int[] ftm = new int[4];
	internal int[] ftn = new int[2];
	internal int[] fto = new int[2];
	internal long rq;
	internal global::hj fqm;
	internal global::hj fqn;
	internal global::hj fqo;
	internal global::hj aez;
	internal global::hj fwf;
	internal global::hj fqu;
	internal global::hj fxk;
	internal global::hj fxm;
	internal global::hj fqs;
	internal global::hj x;
	internal global::hj y;
	internal global::hj z;
	internal global::hj fwc;
	internal global::hj afa;
	internal bool fxr;
	internal bool m_Bozo;
	internal int m_Model;
	internal int m_SweetSpot;
	internal global::fl m_Voice;

	// Stand-in for the renderer: turns the bozo look on or off.
	internal void Bozo() {
		m_Bozo = !m_Bozo;
	}

	// Stand-in for the renderer: counts the rebuilds of the model.
	internal void bvz() {
		m_Model++;
	}

	// Stand-in for the renderer: counts the rebuilds of the model.
	internal void cbj(bool full) {
		m_Model++;
	}

	// Stand-in for the renderer: counts the sweet-spot effects shown.
	internal void byz() {
		m_SweetSpot++;
	}

	// Stand-in for the voice: records the reaction asked for.
	internal void cfa(global::fl voice, ref global::hj time, global::dl.a kind, bool now) {
		m_Voice = voice;
	}
}
