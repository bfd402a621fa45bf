/*
 * Runs court-level match logic: it reads the shot type from the hit record pa, publishes scores,
 * handles change of ends, scores applause after a rally, detects decisive points, acts on typed
 * letter codes, and writes or reads the demo header and per-frame demo records. The methods share
 * pa (indexed 0 to 6), the team points pd, the per-team counts pe, the flag set lw, and the typed
 * buffer nq. jh only collects letters into nq and raises ts, and ji acts on the buffer later. jn
 * and jo must handle the header fields in the same order. jp clears its one-shot fields rh, re, rk
 * and qw after each record.
 */
namespace n {

	internal partial class CCourt {

		/// <summary>
		/// Players whose fus is dew take the shot type from ix().fza; every other player takes it
		/// from pa[3], cast to ct.
		/// </summary>
		internal global::ct iy() {
			global::gb gb = rw[pa[0]];
			if (gb.fus == global::dk.dew)
				return ix().fza;
			return (global::ct) pa[3];
		}

		/// <summary>
		/// Writes the TieBreak flag oq and, for each team, a display score and its raw number to
		/// the two sections StatTeam1Set0 and StatTeam2Set0.
		/// </summary>
		internal void ja() {
			global::im.fmp.dvo("Intern", "TieBreak", oq);
			for (int i = 0; i < 2; i++) {
				string section = i == 0 ? "StatTeam1Set0" : "StatTeam2Set0";
				if (oq != 0) {
					// In a tie-break, values below 10 are zero-padded, so 7 is written as "07" and
					// 12 as 12.
					if (pd[i] < 10)
						global::im.fmp.dvl(section, "Score", pd[i].ToString("D2"));
					else
						global::im.fmp.dvo(section, "Score", pd[i]);
				}
				else {
					// Non-tie-break scores map 0,1,2,3 onto text keys ending '1'..'4'.
					string key = "Score0" + (char) ('1' + pd[i]);
					global::im.fmp.dvl(section, "Score", global::ho.dbz(key, true, false));
				}
				// ScoreNum always holds the raw point count, whichever text form was written
				// above.
				global::im.fmp.dvo(section, "ScoreNum", pd[i]);
			}
		}

		/// <summary>
		/// Puts all four players into Wait with bhs cleared, keeps the previous aen in aeo, and
		/// sets a deadline aer that is 1000 units past czu.
		/// </summary>
		internal void jb() {
			ma = global::bz.bdy;
			for (int i = 0; i < 4; i++) {
				global::gb player = rw[i];
				player.rx.bhf(global::bp.Wait, false, new global::hj(), global::bp.xp);
				player.bhs = global::de.uq;
				player.bil.bgi();
			}
			aeo = aen;
			aen = global::bl.xo;
			aer = (global::CGameTe.czu + 1000).cwg();
			global::CGameTe.bpb("ChangeOfEnds", new object[0]);
			ry.bgi();
		}

		/// <summary>
		/// Returns vh at once if mk or ml is set, and sets mk so later calls return early. When no
		/// tier is chosen, the method returns aep as it was before the call.
		/// </summary>
		internal global::bk Applause() {
			if (mk || ml)
				return global::bk.vh;
			global::bk k = global::bk.vh;
			qj = (global::hj) 0;
			mk = true;
			qk = (global::hj) 0;
			global::gb gb = rw[pa[0]];
			bool result = false;
			// The meter lj grows by 80 or 20 according to fus. Any other case sets result and
			// either empties lj for a qualifying shot or halves it.
			if (rv.fdy == 0 && gb.fus == global::dk.dew) {
				lj += 80;
			}
			else if (rv.fdy == 0 && gb.fus == global::dk.dex) {
				lj += 20;
			}
			else {
				result = true;
				global::ct shotType = iy();
				// A shot qualifies only when lj exceeds 100 and one of these holds: pa[1] is 4
				// with pa[4] over 300; a dag shot with pa[4] over 500; or a dad or dae shot with
				// |pa[5]| under 1139 and pa[4] over ua.
				if (lj > 100 && (pa[1] == 4 && pa[4] > 300 || (shotType == global::ct.dag && pa[4] > 500 || (shotType == global::ct.dad || shotType == global::ct.dae) && (UnityEngine.Mathf.Abs(pa[5]) < 1139 && pa[4] > ua)))) {
					// Emptying lj sends control to the else branch further down, so mj yields xd
					// instead of a tier.
					lj = 0;
					mj = true;
				}
				else {
					lj /= 2;
				}
			}

			// Tiers follow lj, and each tier resets lj to a fixed value. For example, 20 plus 80
			// gives 100, which picks vs and sets lj to 256. When result is true, vu is never
			// chosen, because the third test accepts any remaining lj.
			if (ll != 0 && lj > 20) {
				if (lj < 60) {
					k = global::bk.vr;
					lj = 192;
				}
				else if (lj < 120) {
					k = global::bk.vs;
					lj = 256;
				}
				else if (lj < 200 || result) {
					k = global::bk.vt;
					lj = 320;
				}
				else {
					k = global::bk.vu;
					lj = 384;
				}
			}
			else {
				if (mj)
					k = global::bk.xd;
				lj = 0;
			}

			if (k != global::bk.vh) {
				// li becomes a deadline: czu plus length×1000 when id.ief exists, otherwise a
				// fallback scaled by lj and hk.cxa(5).
				aep = jy(k, -1);
				li = -1;
				if (global::id.ief != null) {
					li = global::CGameTe.czu.cwg() + (int) (global::id.ief.length * 1000f);
				}

				if (li < 0)
					li = (global::CGameTe.czu + (2 + lj * global::hk.cxa(5)) * 1000).cwg();
				lk = lj;
			}

			return aep;
		}

		/// <summary>
		/// Outside a tie-break, qt marks which side is close to winning, using pb[ok], and whether
		/// pe for that side is at oh-1. When mode is false, qt is only recorded and ib is not
		/// called.
		/// </summary>
		internal void je(bool mode = true) {
			qt = global::bw.bdr;
			if (oq == 0) {
				// The side tested first must have at least om-1 and must strictly lead, so at most
				// one of the two branches can match.
				if (pb[ok][ow & 1] >= om - 1 && pb[ok][ow & 1] > pb[ok][ov & 1]) {
					if (pe[ow & 1] == oh - 1) {
						if (mode)
							ib(global::bw.bdc, 0f, 0, true);
						qt = global::bw.bdc;
					}
					else {
						if (mode)
							ib(global::bw.bdb, 0f, 0, true);
						qt = global::bw.bdb;
					}
				}

				else {
					if (pb[ok][ov & 1] >= om - 1 && pb[ok][ov & 1] > pb[ok][ow & 1]) {
						if (pe[ov & 1] == oh - 1) {
							if (mode)
								ib(global::bw.bdh, 0f, 0, true);
							qt = global::bw.bdh;
						}
						else {
							if (mode)
								ib(global::bw.bdg, 0f, 0, true);
							qt = global::bw.bdg;
						}
					}
				}

			}
		}

		/// <summary>
		/// Returns 0 when rv.fdu and rw[0].bil have the same sign or either is zero, and 1
		/// otherwise.
		/// </summary>
		internal int jg() {
			return rv.fdu * rw[0].bil >= 0 ? 0 : 1;
		}

		internal void jh() {
			// These key chords work only when not Online. A message and rh are produced only when
			// the bcw bit actually changes.
			if (global::my.kgk != global::my.a.Online) {
				if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.BackQuote) && UnityEngine.Input.GetKey(UnityEngine.KeyCode.RightShift) && UnityEngine.Input.GetKey(UnityEngine.KeyCode.KeypadMinus)) {
					if ((lw & global::bv.bcw) == 0) {
						global::CGameTe.bpb("WinAllPoints", new object[0]);
						rh = global::bv.bcw;
					}
					lw |= global::bv.bcw;
				}
				else if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftControl) && UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftAlt) && UnityEngine.Input.GetKey(UnityEngine.KeyCode.Keypad0)) {
					if ((lw & global::bv.bcw) != 0) {
						global::CGameTe.bpb("NormalPoints", new object[0]);
						rh = global::bv.bcw;
					}
					lw &= ~global::bv.bcw;
				}
			}

			// Drops any text in front of the first "mt", so "xmtab" becomes "mtab".
			int index = nq.IndexOf("mt");
			if (index >= 1)
				nq = nq.Substring(index);
			// Backspace removes one character and echoes the shortened buffer through bpc.
			if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Backspace)) {
				if (nq.Length != 0)
					nq = nq.Substring(0, nq.Length - 1);
				global::CGameTe.bpc(nq, new object[0]);
			}
			else if (global::hf.csm()) {
				// The buffer has to start as "m" and then "mt", and only after that are letters
				// appended. ts is raised only for letters typed after "mt".
				if (nq.Length == 0) {
					if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.M))
						nq = "m";
				}
				else if (nq.Length == 1) {
					if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.T))
						nq = "mt";
				}
				else {
					// Unity's KeyCode A to Z values are consecutive, so KeyCode.D minus KeyCode.A
					// gives 3, which becomes 'd'.
					for (UnityEngine.KeyCode key = UnityEngine.KeyCode.A; key <= UnityEngine.KeyCode.Z; key++) {
						if (UnityEngine.Input.GetKeyDown(key)) {
							nq += (char) ('a' + (key - UnityEngine.KeyCode.A));
							ts = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Acts only when jh raised ts or force is true, and only on buffers longer than "mt".
		/// </summary>
		internal void ji(bool force = false) {
			if (ts || force) {
				ts = false;
				if (nq.Length > 2) {
					bool recognized = true;
					global::CGameTe.bpc(nq, new object[0]);
					int index = nq.LastIndexOf("mt");
					if (index > 0)
						nq = nq.Substring(index);
					// mtbal cycles the fx.fcu size through 0 to 9, wrapping 9 to 0. It is accepted
					// even Online, while the codes below it are not.
					if (nq == "mtbal") {
						int size = global::fx.fcu.cik();
						if (++size >= 10)
							size = 0;
						global::fx.fcu.cin(size);
						if (size != 0)
							global::CGameTe.bpb("BallGrows", new object[0]);
						else
							global::CGameTe.bpb("NormalBall", new object[0]);
					}
					else if (global::my.kgk == global::my.a.Online) {
						// A code that is not recognised keeps the buffer, so a partial code such
						// as "mtba" can still grow into "mtbal".
						recognized = false;
					}
					else if (nq == "mtbozo") {
						lw ^= global::bv.bcz;
						for (int i = 0; i < 4; i++) {
							global::gb gb = rw[i];
							// Only players with a nonzero Soul are toggled.
							if (gb.fqh.Soul != 0) {
								gb.Bozo();
								gb.bvz();
								gb.cbj(true);
							}
						}
						global::CGameTe.bpb((lw & global::bv.bcz) != 0 ? "Bozo" : "NoBozo", new object[0]);
						rh = global::bv.bcz;
					}
					else if (nq == "mtwin" && ok < oh * 2 - 1) {
						aer = (global::CGameTe.czu + 2000).cwg();
						aen = global::bl.xn;
						// Subtracting 1 and masking with 3 keeps each index in 0 to 3, so 0
						// becomes 3.
						ow = (ow - 1) & 3;
						ov = (ov - 1) & 3;
						rv.fdv.Set(1);
						pd[0] = pd[1] = 0;
						pp = 0;
						jc(0);
						if (pe[0] >= oh)
							global::im.fmp.dvo("Intern", "Retired", 1d);
						global::CGameTe.bpb("CheatingSet", new object[0]);
						rh = global::bv.bcy;
					}
					else if (nq == "mtkil") {
						global::im.fmp.dvo("Intern", "Retired", 1d);
						pe[0] = oh;
						jd(0, false);
						rh = global::bv.bda;
					}
					else if (nq == "mtrun") {
						lw ^= global::bv.bcx;
						if ((lw & global::bv.bcx) != 0)
							global::CGameTe.bpb("HighSpeed", new object[0]);
						else
							global::CGameTe.bpb("NormalSpeed", new object[0]);
						rh = global::bv.bcx;
					}
					else if (nq == "mtall") {
						if ((lw & global::bv.bcw) == 0)
							global::CGameTe.bpb("WinAllPoints", new object[0]);
						else
							global::CGameTe.bpb("NormalPoints", new object[0]);
						lw ^= global::bv.bcw;
						rh = global::bv.bcw;
					}
					else {
						recognized = false;
					}

					if (recognized)
						nq = string.Empty;
				}
			}
		}

		/// <summary>
		/// Records sweet-spot data only when eys.cil() holds, pa[2] is not -1, and aen is not xl.
		/// </summary>
		internal void jj() {
			global::gb gb = rw[pa[0]];
			if (global::CGameTe.eys.cil() && pa[2] != -1 && aen != global::bl.xl) {
				gb.byz();
				gb.fvj.btd();
				gb.fvk.btd();
				global::im.fmp.dvo("Intern", "TimeSweetSpot", global::im.cb);
				global::im.fmp.dvo("Intern", "HudSweetSpot", pa[2]);
				global::im.fmp.dvo("Intern", "SweetSpotSide", gb.bil * nm.hu);
			}
		}

		internal void jk() {
			// Bit 0 of the hitter index pa[0] selects the team column in aes.
			int team = pa[0] & 1;
			global::gb gb = rw[pa[0]];
			global::CGameTe.bpb("Fault", new object[0]);
			// A pa[1] of 6 counts in ho[9]. A pa[1] of 5 skips the per-team counters. Other values
			// count by fus: 0 goes to ho[12], and dex or dew go to ho[11].
			if (pa[1] == 6) {
				aes[ok][team].ho[9]++;
			}
			else if (pa[1] != 5) {
				if (gb.fus == 0)
					aes[ok][team].ho[12]++;
				else if (gb.fus == global::dk.dex || gb.fus == global::dk.dew)
					aes[ok][team].ho[11]++;
				if (rv.fdx == 2 && ll != 0)
					rw[ou].cfa((global::fl) (5 + op), ref rv.cyj, global::dl.a.dfc, true);
				// qj is set to czu+500 only when it is not already set.
				if (!(bool) qj)
					qj = global::CGameTe.czu + 500;
			}

			// dqj[pa[1]][2] is incremented for every fault, whatever branch was taken above.
			gb.fqh.dqj[pa[1]][2]++;
		}

		/// <summary>
		/// While lt is positive, the method returns false. Otherwise it returns true on the first
		/// hm check that passes, tried in a fixed priority.
		/// </summary>
		internal bool jl() {
			if (lt > 0)
				return false;

			// A side qualifies with at least 3+oq points and a strict lead. For example, with oq
			// 0, the points 3 and 1 qualify, while 3 and 3 do not.
			if (pd[ov & 1] >= 3 + oq && pd[ov & 1] > pd[ow & 1]) {
				if (oq != 0) {
					if (pe[ov & 1] == oh - 1 && hm(global::cd.bgd))
						return true;
					if (hm(global::cd.bgb))
						return true;
				}

				if (qt == global::bw.bdh && hm(global::cd.bgd))
					return true;
				if (qt == global::bw.bdg && hm(global::cd.bgb))
					return true;
				if (hm(global::cd.bga))
					return true;
			}

			if (pd[ow & 1] >= 3 + oq && pd[ow & 1] > pd[ov & 1]) {
				if (oq != 0) {
					if (pe[ow & 1] == oh - 1 && hm(global::cd.bgd))
						return true;
					if (hm(global::cd.bgb))
						return true;
				}

				if (qt == global::bw.bdc && hm(global::cd.bgd))
					return true;
				if (qt == global::bw.bdb && hm(global::cd.bgb))
					return true;
				if (hm(global::cd.bfz))
					return true;
			}

			if (hn() && hm(global::cd.bgc))
				return true;
			if (oq != 0) {
				if (hm(global::cd.bge))
					return true;
			} else {
				// Outside a tie-break, 3 points each is checked separately through bgf.
				if (pd[0] == 3 && pd[1] == 3 && hm(global::cd.bgf))
					return true;
			}

			return false;
		}

		internal void jm(int cut = 0) {
			// Reseeds the shared random generator from cut. jp later writes cut as re when bit 1
			// is set.
			global::CGameSys.m_Random.dnt((uint) cut, 613566701u, 858993401u);
			if (aen == 0 && oj < 7)
				ru = global::cw.dat;
			else
				ru = global::cw.dau;
			il(true, false);
			global::im.fmp.dvo("NW_Intern", "TimeResync", global::im.cb);
			re = cut;
			lr -= ub;
			global::my.kkw++;
			// Each occupied player is reset both here and in the matching slot of CGameTe.exn.
			for (int i = 0; i < rw.Length; i++) {
				global::gb player = rw[i];
				if (player.fqh.Soul != 0) {
					player.gcq.bve();
					global::CGameTe.exn.rw[i].gcq.bve();
				}
			}

			@is(true);
		}

		/// <summary>
		/// The header layout is fixed. It starts with format number 4, which jo reads as version,
		/// and jo reads the following values in the same order.
		/// </summary>
		internal bool jn(global::iv a) {
			a.dsv(4);
			a.dsn((short) gf);
			a.dsn((short) tb.abu);
			a.dsw((sbyte) oi);
			a.dsw((sbyte) om);
			a.dsw((sbyte) lz);
			a.dsw((sbyte) on);
			a.dsw((sbyte) oo);
			a.dsw((sbyte) nh);
			a.dsr(mg);
			a.dsw((sbyte) oh);
			a.dsu(global::gb.fom);
			a.dsu(global::gb.fon);
			a.dsw((sbyte) og);
			a.dsu(global::gb.fou);
			a.dsw((sbyte) rt);
			a.dsu(rv.fem);
			a.dsu(rv.vf);
			a.dsr(rv.fer);
			a.dsu(rv.fen);
			a.dsu(qd);
			a.dsu(qe);
			a.dsu(qf);
			a.dsw((sbyte) lo);
			a.dsw((sbyte) lp);
			a.dsu(rv.feo);
			a.dsu(rv.fep);
			a.dsu(rv.feq.vd);
			a.dsu(rv.feq.ve);
			a.dsu(rv.feq.vf);
			a.dsu(rv.feq.vg);
			for (int i = 0; i < 43; i++)
				a.dsu(global::gb.eow[i]);
			a.dsv((byte) lw);
			a.dsu(qo);
			a.dsu(qp);
			a.dsu(qq);
			a.dsu(qr);
			a.dsv((byte) ri);
			a.dsw((sbyte) ov);
			a.dsw((sbyte) ow);
			a.dsr(global::my.kgk == global::my.a.Online);
			a.dsw((sbyte) global::my.pm);
			a.dsu(global::gb.foo);
			a.dsu(global::gb.foq);
			a.dsr(mq);
			a.dsu(global::gb.fov);
			a.dsu(global::gb.fow);
			a.dsr(qz);
			a.dsu(global::gb.fop);
			a.dsu(global::gb.csr);
			a.dsu(global::gb.css);
			a.dsp(lu);
			a.dsu(qg);
			a.dsu(global::gb.fxe);
			a.dsm(tb.abx);
			a.dsq(tb.abt);
			a.dsr(mx);
			a.dsr(my);
			// A null nw is written as an empty string, and jo turns an empty string back into
			// null.
			a.dsy(nw ?? string.Empty);
			for (int i = 0; i < ns.Length; i++) {
				a.dsy(ns[i]);
				a.dsy(nt[i]);
			}

			a.dsy(nx);
			a.dsy(ny);
			a.dsn((short) global::ei.c.ao.big());
			a.dsn((short) global::CPlayerBnk.bkq());
			// Each player writes its Soul byte first, and an empty slot (Soul 0) writes nothing
			// else.
			for (int i = 0; i < 4; i++) {
				global::gb gb = rw[i];
				a.dsw((sbyte) gb.fqh.Soul);
				if (gb.fqh.Soul == 0)
					continue;
				gb.fqh.bih(a);
				gb.fqy.bkr(a, true);
				for (int j = 0; j < 42; j++) {
					a.dsu(gb.fqi[j]);
					a.dsu(gb.fqj[j]);
				}

				for (int j = 0; j < 38; j++)
					a.dsu(gb.fql[j]);
				for (int j = 0; j < 2; j++)
				for (int k = 0; k < 18; k++) {
					a.dsn((short) gb.tt[j][k]);
					a.dsn((short) gb.fxf[j][k]);
				}

				a.dsv((byte) gb.fxh);
				a.dsu(gb.fqm);
				a.dsu(gb.fqn);
				a.dsu(gb.fqo);
				a.dsu(gb.aez);
				a.dsu(gb.fwf);
				a.dsu(gb.fqu);
				a.dsu(gb.fxk);
				a.dsu(gb.fxm);
				a.dsr(gb.fxr);
				a.dsu(gb.fqs);
			}

			// End marker: jo compares it after reading and logs an error if it differs.
			a.dsp(4660);
			return true;
		}

		internal int jo(global::iv a) {
			// The version controls which fields exist. From version 1 there are two leading
			// shorts, gf and then the value returned. Below version 1 a single short serves as
			// both.
			int version = a.dse();
			if (version >= 1)
				gf = a.drw();
			int value = a.drw();
			if (version < 1)
				gf = value;
			oi = a.dsf();
			om = a.dsf();
			lz = (global::fb) (byte) a.dsf();
			on = a.dsf();
			oo = a.dsf();
			nh = (CCourt.a) a.dsf();
			mg = a.dsa();
			oh = a.dsf();
			global::gb.fom = a.dsd();
			global::gb.fon = a.dsd();
			og = a.dsf();
			global::gb.fou = a.dsd();
			rt = (global::by) a.dsf();
			rv.fem = a.dsd();
			rv.vf = a.dsd();
			rv.fer = a.dsa();
			rv.fen = a.dsd();
			qd = a.dsd();
			qe = a.dsd();
			qf = a.dsd();
			lo = a.dsf();
			lp = a.dsf();
			rv.feo = a.dsd();
			rv.fep = a.dsd();
			rv.feq.vd = a.dsd();
			rv.feq.ve = a.dsd();
			rv.feq.vf = a.dsd();
			rv.feq.vg = a.dsd();
			for (int i = 0; i < 43; i++)
				global::gb.eow[i] = a.dsd();
			lw = (global::bv) a.dse();
			qo = a.dsd();
			qp = a.dsd();
			qq = a.dsd();
			qr = a.dsd();
			ri = (CCourt.i) a.dsf();
			ov = a.dsf();
			ow = a.dsf();
			mh = a.dsa();
			global::my.pm = a.dsf();
			global::gb.foo = a.dsd();
			global::gb.foq = a.dsd();
			mq = a.dsa();
			global::gb.fov = a.dsd();
			global::gb.fow = a.dsd();
			ra = a.dsa();
			global::gb.fop = a.dsd();
			// When fop reads as unset, it is replaced by hk.cwy(100).
			if (!(bool) global::gb.fop)
				global::gb.fop = global::hk.cwy(100);
			global::gb.csr = a.dsd();
			global::gb.css = a.dsd();
			lu = a.dry();
			qg = a.dsd();
			global::gb.fxe = a.dsd();
			tb.abx = a.drv();
			tb.abt = a.drz();
			int soulVersion = 1;
			int bankVersion = 4;
			// Before version 2 the defaults are used: soulVersion 1 and bankVersion 4, my false,
			// and ns[0], nw and nx null. Version 2 leaves nx and ny as they were.
			if (version >= 2) {
				mx = a.dsa();
				my = a.dsa();
				nw = a.dsg();
				if (nw.Length == 0)
					nw = null;

				for (int i = 0; i < ns.Length; i++) {
					ns[i] = a.dsg();
					nt[i] = a.dsg();
				}

				if (version >= 3) {
					nx = a.dsg();
					ny = a.dsg();
				}

				soulVersion = a.drw();
				bankVersion = a.drw();
			}
			else {
				my = false;
				ns[0] = null;
				nw = null;
				nx = null;
			}

			for (int i = 0; i < 4; i++) {
				global::gb gb = rw[i];
				gb.fqh.Soul = (global::ee) (byte) a.dsf();
				if (gb.fqh.Soul == 0)
					continue;
				gb.fqh.Load(a, soulVersion);
				gb.fqy.Load(a, bankVersion, true);
				for (int j = 0; j < 42; j++) {
					gb.fqi[j] = a.dsd();
					gb.fqj[j] = a.dsd();
				}

				for (int j = 0; j < 38; j++)
					gb.fql[j] = a.dsd();
				for (int j = 0; j < 2; j++)
				for (int k = 0; k < 18; k++) {
					gb.tt[j][k] = a.drw();
					// Files before version 4 carry no fxf, so index 0 gets 100 and the rest get 0.
					if (version >= 4)
						gb.fxf[j][k] = a.drw();
					else
						gb.fxf[j][k] = (k == 0) ? 100 : 0;
				}

				gb.fxh = a.dse();
				gb.fqm = a.dsd();
				gb.fqn = a.dsd();
				gb.fqo = a.dsd();
				gb.aez = a.dsd();
				gb.fwf = a.dsd();
				gb.fqu = a.dsd();
				gb.fxk = a.dsd();
				gb.fxm = a.dsd();
				gb.fxr = a.dsa();
				if (version >= 2) {
					gb.fqs = a.dsd();
				}
			}

			if (version < 2) {
				// For old files, mx is true only when players 0 and 1 both have a TourNum other
				// than -1.
				mx = rw[0].fqy.TourNum != -1 && rw[1].fqy.TourNum != -1;
			}

			// A bad marker only logs. mz is still set and the value is returned.
			if (a.dry() != 4660)
				UnityEngine.Debug.LogError("Error: .dmo header corrupted!\n");
			mz = true;
			return value;
		}

		/// <summary>
		/// Writes one demo frame. First come input records, then a flag word, then optional blocks
		/// in a fixed order, and that order is the record layout.
		/// </summary>
		internal void jp(bool slow = false) {
			global::iv pDemoFile = global::CGameSys.m_pDemoFile;
			int score = 0;
			ushort flags = 0;
			if (re != -1)
				flags |= 1;
			// oz of -1 adds no bit, oz of 0 adds 32, and any other oz adds 64.
			if (oz != -1)
				flags |= (ushort) (oz != 0 ? 64 : 32);
			if (rh != 0)
				flags |= 256;
			if (qw || ms)
				flags |= 128;
			if (rk != 0) {
				flags |= 4;
				flags |= 512;
			}

			if (slow)
				flags |= 1024;
			if (ms)
				flags |= 2048;
			if (lv != -1)
				flags |= 4096;
			if (rq != 0)
				flags |= 8192;
			if (rb) {
				rb = false;
				flags |= 16384;
			}

			// Any flag makes the score 3. Because rk also sets bits 4 and 512, rk only picks bit
			// 16 (rk 2) or bit 8.
			if (flags != 0)
				score = 3;
			if (rk != 0) {
				if (score != 0)
					flags |= (ushort) (rk == 2 ? 16 : 8);
				else
					score = rk;
			}

			bool flag = true;
			for (int i = 0; i < 4; i++) {
				global::cl.d input = new global::cl.d();
				global::gb gb = rw[i];
				// Records are written for every dpo player, and for player 3 when no record has
				// been written yet. The first record written carries the score. For example, if
				// only player 1 is dpo, player 1 is written and player 3 is skipped.
				if (gb.fqh.Soul != global::ee.dpo && (i != 3 || !flag))
					continue;
				input.Direction = gb.fve;
				input.Amplitude = gb.fvf;
				input.Button = gb.fti;
				if (flag) {
					input.Score = score;
					flag = false;
				}
				else
					input.Score = 0;
				pDemoFile.dso(input.Data);
			}

			// Bit 2 marks that a second flag byte follows. For example, 4|512 is 516, which
			// becomes 518, and is written as bytes 6 and 2.
			if (flags != 0) {
				if ((flags & ~255) != 0)
					flags |= 2;
				pDemoFile.dsw((sbyte) flags);
				if ((flags & 2) != 0)
					pDemoFile.dsw((sbyte) (flags >> 8));
			}

			if ((flags & 4096) != 0) {
				pDemoFile.dsw((sbyte) lv);
				pDemoFile.dsu(rw[lv].fqu);
			}

			if ((flags & 8192) != 0) {
				pDemoFile.dsw((sbyte) rq);
				for (int i = 0; i < 4; i++) {
					if ((rq & (1 << i)) != 0) {
						global::gb gb = rw[i];
						pDemoFile.dss(gb.rq);
						for (int j = 0; j < 2; j++)
						for (int k = 0; k < 18; k++) {
							// Bits of gb.rq select entries, with k+j*32 as the bit for tt[j][k].
							// Entry 17 also carries the two XpBoost values.
							if ((gb.rq & (1L << (k + j * 32))) != 0L) {
								pDemoFile.dsw((sbyte) gb.tt[j][k]);
								if (k == 17) {
									pDemoFile.dsw((sbyte) gb.fzi.dui("XpBoostCost", 0, true));
									pDemoFile.dsw((sbyte) gb.fzi.dui("XpBoostNbPoint", 0, true));
								}
							}
						}
					}
				}
			}

			if ((flags & 16384) != 0) {
				for (int i = 0; i < 4; i++) {
					// This block reads players from CGameTe.exm, not from rw.
					global::gb gb = global::CGameTe.exm.rw[i];
					if (gb.fqh.Soul == 0)
						continue;
					pDemoFile.dsu(gb.fqm);
					pDemoFile.dsu(gb.fqn);
					if (gb.fqh.Soul == global::ee.dpo) {
						pDemoFile.dsv(gb.fqh.AutoPos);
						pDemoFile.dsw(gb.fqh.Level);
					}
				}
			}

			if ((flags & 1) != 0)
				pDemoFile.dsp(re);
			if ((flags & 2048) != 0) {
				pDemoFile.dsu(rv.x);
				pDemoFile.dsu(rv.y);
				pDemoFile.dsu(rv.z);
				for (int i = 0; i < 4; i++) {
					global::gb gb = rw[i];
					if (gb.fqh.Soul == 0)
						continue;
					pDemoFile.dsu(gb.x);
					pDemoFile.dsu(gb.y);
					pDemoFile.dsu(gb.z);
				}
			}

			if ((flags & 128) != 0) {
				for (int i = 0; i < 4; i++) {
					global::gb gb = rw[i];
					if (gb.fqh.Soul == 0)
						continue;
					if (gb.fqh.dqm) {
						pDemoFile.dsu(gb.fwc);
						pDemoFile.dsu(gb.afa);
					}
				}
			}

			if ((flags & 4) != 0) {
				for (int i = 0; i < 4; i++) {
					global::gb gb = rw[i];
					if (gb.fqh.Soul == 0)
						continue;
					for (int j = 0; j < 4; j++)
						pDemoFile.dsp(gb.ftm[j]);
					for (int j = 0; j < 2; j++) {
						pDemoFile.dsp(gb.ftn[j]);
						pDemoFile.dsp(gb.fto[j]);
					}

					if ((flags & 512) != 0)
						pDemoFile.dsw(gb.fqh.Level);
				}
			}

			if (rh != 0)
				pDemoFile.dsn((short) rh);
			if (global::my.kgk == global::my.a.Online && (flags & 512) != 0)
				pDemoFile.dsw((sbyte) (global::cl.og() * 255.99f));
			// The full state check is written only when rk is set and bit 0 of rj is clear. It
			// contains pa, fut, czu, ph, aer when Online, and the three random-state words.
			if ((rj & 1) == 0 && rk != 0) {
				for (int i = 0; i < 7; i++)
					pDemoFile.dsp(pa[i]);
				for (int i = 0; i < 4; i++) {
					global::gb gb = rw[i];
					if (gb.fqh.Soul != 0)
						pDemoFile.dsw((sbyte) gb.fut);
				}

				pDemoFile.dsu(global::CGameTe.czu);
				pDemoFile.dsp(ph);
				if (global::my.kgk == global::my.a.Online)
					pDemoFile.dsp(aer);
				pDemoFile.dsp((int) global::CGameSys.m_Random.ihv);
				pDemoFile.dsp((int) global::CGameSys.m_Random.ihw);
				pDemoFile.dsp((int) global::CGameSys.m_Random.ihx);
				if (global::CGameTe.exp >= 2)
					pDemoFile.dps();
			}

			// The one-shot fields are cleared here so that the next frame starts with no flags.
			rh = global::bv.uq;
			re = -1;
			rk = 0;
			qw = false;
			if (oz != -1 && !slow)
				global::CGameSys.m_pCurrent.cjq();
		}

		internal void jq() {
			UnityEngine.Debug.LogFormat("--- Demo '{0}' ended ---", global::CGameSys.m_DemoName);
			// With ll at 0 only ho.htu is set. Otherwise jd(1, true) runs unless aen is already xl
			// or xm.
			if (ll == 0)
				global::ho.htu = true;
			else if (aen != global::bl.xl && aen != global::bl.xm)
				jd(1, true);
			global::CGameSys.m_DemoMode = global::gm.None;
		}

		/// <summary>
		/// Rounds a value down to a multiple of 1/255: it multiplies cve(a) by 255, adds hk.hjh,
		/// truncates to int, and divides the result by 255.
		/// </summary>
		internal static global::hj js(global::hj a) {
			int value = (int) (global::hi.cve(a) * 255 + global::hk.hjh);
			return new global::hj(value) / 255;
		}
	}
}
