// The court's state, made by its constructor, and the match rules its calls rest on.
namespace n {

	internal partial class CCourt {

		internal enum a {
		}

		internal enum i {
		}

		internal global::gb[] rw = new global::gb[4];
		internal global::CBall rv = new global::CBall();
		internal global::CServe m_Serve = new global::CServe();
		internal global::CTb tb = new global::CTb();
		internal global::CSide ry;
		internal global::CSide nm;
		internal int[] pa = new int[7];
		/// <summary>
		/// Points per team in the current game; MatchTests reads 1 as 15 and 4 as AD.
		/// </summary>
		internal int[] pd = new int[2];
		/// <summary>
		/// Per-team count that jc raises; reaching oh ends the match through jd.
		/// </summary>
		internal int[] pe = new int[2];
		internal int[][] pb;
		internal global::CStat[][] aes;
		internal string[] ns = new string[4];
		internal string[] nt = new string[4];
		internal string nq = "";
		internal string nw, nx, ny;
		internal int oq, aer, lj, ua, ll, li, lk, ok, ow, ov, om, oh, pp, ou, op, lt, re, lr, ub, gf, oi, on, oo, og, lo, lp, lu, oz, rk, lv, rq, rj, ph, oj;
		internal bool mk, ml, mj, ts, mq, qz, mx, my, mh, ra, mz, qw, ms, rb, mg;
		internal global::hj qj, qk, qd, qe, qf, qo, qp, qq, qr, qg;
		internal global::bz ma;
		internal global::bl aeo, aen;
		internal global::bk aep;
		internal global::bw qt;
		internal global::bv lw, rh;
		internal global::cw ru;
		internal global::fb lz;
		internal a nh;
		internal global::by rt;
		internal i ri;
		internal bool m_Rally;

		internal CCourt() {
			oh = 2;
			om = 6;
			ov = 1;
			ll = 1;
			re = oz = lv = -1;
			// A default CSide holds 0 and would zero every product with it, so both start on +1.
			ry.hu = nm.hu = 1;
			// With oh at 2, pb and aes get four rows each.
			pb = new int[oh * 2][];
			aes = new global::CStat[oh * 2][];
			for (int set = 0; set < oh * 2; set++) {
				pb[set] = new int[2];
				aes[set] = new global::CStat[] { new global::CStat(), new global::CStat() };
			}

			for (int player = 0; player < 4; player++) {
				rw[player] = new global::gb();
				// Players 0 and 2 stand on +1, players 1 and 3 on -1.
				rw[player].bil.hu = (player & 1) == 0 ? 1 : -1;
			}

			rw[0].fqh.Soul = rw[1].fqh.Soul = global::ee.dpo;
		}

		// Stand-in for the rally engine: the serve it fills.
		internal global::CServe ix() {
			return m_Serve;
		}

		internal global::bk jy(global::bk k, int delay) {
			global::id.m_Crowd = k;
			return k;
		}

		internal void ib(global::bw k, float time, int place, bool show) {
			// bdc and bdh pick the MatchPoint text, any other kind SetPoint.
			global::CGameTe.bpb(k == global::bw.bdc || k == global::bw.bdh ? "MatchPoint" : "SetPoint", new object[0]);
		}

		internal void jc(int team) {
			pe[team]++;
			ok++;
			// Both wrap within 0..3: (3 + 1) & 3 is 0.
			ow = (ow + 1) & 3;
			ov = (ov + 1) & 3;
			// With oh at 2, a team's second call here ends the match.
			if (pe[team] >= oh)
				jd(team, false);
		}

		internal void jd(int team, bool abandoned) {
			aen = abandoned ? global::bl.xm : global::bl.xl;
		}

		internal bool hm(global::cd cue) {
			// A cue equal to the last stored one gives false and is not stored again.
			if (global::id.m_Cue == cue)
				return false;
			global::id.m_Cue = cue;
			return true;
		}

		internal bool hn() {
			// True only with oq at 0, no points on either side and an odd sum in row ok of pb, as
			// {2, 1} gives 3.
			return oq == 0 && pd[0] == 0 && pd[1] == 0 && ((pb[ok][0] + pb[ok][1]) & 1) != 0;
		}

		// Stand-in for the rally engine: brings the rally back to its start.
		internal void il(bool resync, bool serve) {
			rv.fdy = 0;
			m_Rally = false;
		}

		// Stand-in for the rally engine: starts the rally again.
		internal void @is(bool resync) {
			m_Rally = true;
		}
	}
}
