/*
 * Calls the court's match methods directly, after setting fields by hand, and checks what each
 * leaves: HUD score variables, point kinds in qt, announcer cues, crowd sounds, change of ends,
 * fault counts, the sweet spot, generator resync and rounding.
 */
using Xunit;

public class MatchTests {
	[Fact]
	public void ScoreGoesToTheHud() {
		n.CCourt court = Game.Court();
		court.pd[0] = 1;
		court.pd[1] = 4;
		// In a normal game 1 point shows as 15 and 4 as AD, with the raw count in ScoreNum.
		court.ja();
		Assert.Equal("15", Game.Var("StatTeam1Set0.Score"));
		Assert.Equal("AD", Game.Var("StatTeam2Set0.Score"));
		Assert.Equal(4d, Game.Var("StatTeam2Set0.ScoreNum"));
		Assert.Equal(0d, Game.Var("Intern.TieBreak"));
		court.oq = 1;
		court.pd[0] = 7;
		court.pd[1] = 12;
		// With oq set, scores are numbers: 7 is shown as "07" and 12 is stored as the number 12.
		court.ja();
		Assert.Equal("07", Game.Var("StatTeam1Set0.Score"));
		Assert.Equal(12d, Game.Var("StatTeam2Set0.Score"));
		Assert.Equal(1d, Game.Var("Intern.TieBreak"));
	}

	[Fact]
	public void SetAndMatchPointsForEitherSide() {
		n.CCourt court = Game.Court();
		court.pb[0][0] = 5;
		court.pb[0][1] = 4;
		// With pb[0] at 5-4 team 0 has a set point, bdb; once team 0 holds a set it becomes a
		// match point, bdc.
		court.je();
		Assert.Equal(global::bw.bdb, court.qt);
		Assert.Contains("Set point", Game.m_Out.ToString());
		court.pe[0] = 1;
		court.je();
		Assert.Equal(global::bw.bdc, court.qt);
		Assert.Contains("Match point", Game.m_Out.ToString());
		court.pb[0][1] = 6;
		// At 5-6 je(false) gives bdg, and bdh once team 1 holds a set; 6-6 gives bdr, kept with oq
		// set at 6-4.
		court.je(false);
		Assert.Equal(global::bw.bdg, court.qt);
		court.pe[1] = 1;
		court.je(false);
		Assert.Equal(global::bw.bdh, court.qt);
		court.pb[0][0] = 6;
		court.je();
		Assert.Equal(global::bw.bdr, court.qt);
		court.pb[0][1] = 4;
		court.oq = 1;
		court.je();
		Assert.Equal(global::bw.bdr, court.qt);
	}

	[Fact]
	public void AnnouncerCuesInOrder() {
		n.CCourt court = Game.Court();
		court.pd[0] = court.pd[1] = 3;
		// Points 3-3 cue bgf; asking again gives false, the cue being unchanged.
		Assert.True(court.jl());
		Assert.Equal(global::cd.bgf, global::id.m_Cue);
		Assert.False(court.jl());
		court.lt = 1;
		court.pd[0] = 4;
		Assert.False(court.jl());
		court.lt = 0;
		court.qt = global::bw.bdc;
		// Each later case cues something new and is accepted: bdc gives bgd, bdr bfz, points 1-4
		// bga and pb[0][0] at 1 bgc.
		Assert.True(court.jl());
		Assert.Equal(global::cd.bgd, global::id.m_Cue);
		court.qt = global::bw.bdr;
		Assert.True(court.jl());
		Assert.Equal(global::cd.bfz, global::id.m_Cue);
		court.pd[0] = 1;
		court.pd[1] = 4;
		Assert.True(court.jl());
		Assert.Equal(global::cd.bga, global::id.m_Cue);
		court.pd[0] = court.pd[1] = 0;
		court.pb[0][0] = 1;
		Assert.True(court.jl());
		Assert.Equal(global::cd.bgc, global::id.m_Cue);
		court.oq = 1;
		court.pd[1] = 6;
		court.pe[1] = 1;
		Assert.True(court.jl());
		Assert.Equal(global::cd.bgd, global::id.m_Cue);
	}

	[Fact]
	public void ApplauseFollowsTheExcitement() {
		n.CCourt court = Game.Court();
		// At 1000 ms with player 0 of kind dew the crowd gets vs and li falls between 3000 and
		// 11000; a second call gives vh.
		global::CGameTe.czu = new global::hj(1000);
		court.rw[0].fus = global::dk.dew;
		Assert.Equal(global::bk.vs, court.Applause());
		Assert.Equal(global::bk.vs, global::id.m_Crowd);
		Assert.InRange(court.li, 3000, 11000);
		Assert.Equal(global::bk.vh, court.Applause());
		court.mk = false;
		global::id.ief = new UnityEngine.AudioClip { length = 1.5f };
		court.lj = 150;
		court.rv.fdy = 3;
		court.pa[1] = 4;
		court.pa[4] = 400;
		Assert.Equal(global::bk.xd, court.Applause());
		Assert.Equal(2500, court.li);
		court.mk = false;
		court.lj = 250;
		court.pa[4] = 0;
		Assert.Equal(global::bk.vt, court.Applause());
	}

	[Fact]
	public void ChangeOfEndsTurnsEveryone() {
		n.CCourt court = Game.Court();
		global::CGameTe.czu = new global::hj(500);
		court.aen = global::bl.xn;
		// Every side and ry flip, player 2 waits, aen goes from xn to xo with xn in aeo, and aer
		// is 1000 past the time.
		court.jb();
		Assert.Equal(-1, court.rw[0].bil.hu);
		Assert.Equal(1, court.rw[3].bil.hu);
		Assert.Equal(-1, court.ry.hu);
		Assert.Equal(global::bp.Wait, court.rw[2].rx.m_Anim);
		Assert.Equal(global::bl.xn, court.aeo);
		Assert.Equal(global::bl.xo, court.aen);
		Assert.Equal(1500, court.aer);
		Assert.Contains("Change of ends", Game.m_Out.ToString());
	}

	[Fact]
	public void FaultStatisticsByKind() {
		n.CCourt court = Game.Court();
		global::CGameTe.czu = new global::hj(100);
		court.pa[0] = 1;
		court.pa[1] = 6;
		// Kind 6 counts in ho[9] with qj left at 0; kind 2 counts in ho[12] and sets qj to 600; a
		// dex receiver at 900 counts in ho[11], qj kept.
		court.jk();
		Assert.Equal(1, court.aes[0][1].ho[9]);
		Assert.Equal(0d, global::hi.cve(court.qj));
		court.pa[1] = 2;
		court.jk();
		Assert.Equal(1, court.aes[0][1].ho[12]);
		Assert.Equal(600f, global::hi.cve(court.qj));
		global::CGameTe.czu = new global::hj(900);
		court.rw[1].fus = global::dk.dex;
		court.jk();
		Assert.Equal(1, court.aes[0][1].ho[11]);
		Assert.Equal(600f, global::hi.cve(court.qj));
		Assert.Equal(2, court.rw[1].fqh.dqj[2][2]);
		Assert.Contains("Fault", Game.m_Out.ToString());
	}

	[Fact]
	public void SweetSpotOnlyWhenShotHasOne() {
		n.CCourt court = Game.Court();
		court.pa[0] = 1;
		court.pa[2] = -1;
		// pa[2] -1 means no sweet spot and no HUD variable; 7 shows with side -1 and player 1's
		// effect once.
		court.jj();
		Assert.Null(Game.Var("Intern.HudSweetSpot"));
		court.pa[2] = 7;
		court.jj();
		Assert.Equal(7d, Game.Var("Intern.HudSweetSpot"));
		Assert.Equal(-1d, Game.Var("Intern.SweetSpotSide"));
		Assert.Equal(1, court.rw[1].fvk.m_Shown);
	}

	[Fact]
	public void ResyncedCourtsDrawTheSameNumbers() {
		n.CCourt court = Game.Court();
		court.rw[0].gcq.Enqueue(new global::cl.d());
		global::CGameTe.exn.rw[0].gcq.Enqueue(new global::cl.d());
		int count = global::my.kkw;
		// Two courts resynced with seed 42 draw the same next value; each call empties its input
		// queue and adds one to my.kkw.
		court.jm(42);
		global::hj first = global::hk.cwy(100);
		global::CGameTe.exn.jm(42);
		Assert.Equal(first.m_Value, global::hk.cwy(100).m_Value);
		Assert.Equal(42, court.re);
		Assert.Equal(count + 2, global::my.kkw);
		Assert.Empty(court.rw[0].gcq);
		Assert.Empty(global::CGameTe.exn.rw[0].gcq);
		Assert.NotNull(Game.Var("NW_Intern.TimeResync"));
		Assert.Equal(global::cw.dat, court.ru);
	}

	[Fact]
	public void ShotKindSideAndRounding() {
		n.CCourt court = Game.Court();
		court.pa[3] = 2;
		Assert.Equal(global::ct.dag, court.iy());
		court.rw[0].fus = global::dk.dew;
		court.m_Serve.fza = global::ct.dae;
		Assert.Equal(global::ct.dae, court.iy());
		court.rv.fdu = 3;
		Assert.Equal(0, court.jg());
		court.rv.fdu = -3;
		Assert.Equal(1, court.jg());
		// js(0.5) must equal 128/255 to nine decimal places.
		Assert.Equal(128 / 255d, n.CCourt.js(new global::hj(1) / 2).m_Value, 9);
	}
}
