/*
 * Checks the demo file: the header that jn writes and jo reads must come back byte for byte,
 * records from jp must have the sizes and flag bits expected, jq must end playback, and a recorded
 * run must play back in a later one. Fill gives each field its own value from s_Next, so a field
 * the header loses or swaps shows as a differing byte.
 */
using Xunit;

public class DemoTests {
	static int s_Next;

	static void Fill(global::System.Type type, object target) {
		foreach (global::System.Reflection.FieldInfo field in type.GetFields(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic)) {
			// Static fields are filled only when target is null, instance fields only when it is
			// given; constants cannot be set and are skipped.
			if (field.IsStatic != (target == null) || field.IsLiteral)
				continue;
			object value = field.GetValue(target);
			s_Next++;
			// For example, s_Next 9 gives an int of 10, an hj of 1.125 and the string "s9".
			if (field.FieldType == typeof(int))
				field.SetValue(target, s_Next % 100 + 1);
			else if (field.FieldType == typeof(global::hj))
				field.SetValue(target, new global::hj(s_Next) / 8);
			else if (field.FieldType == typeof(bool))
				field.SetValue(target, true);
			else if (field.FieldType == typeof(string))
				field.SetValue(target, "s" + s_Next);
			else if (value is global::hj[] numbers)
				for (int i = 0; i < numbers.Length; i++)
					numbers[i] = new global::hj(s_Next + i) / 4;
			else if (value is string[] texts)
				for (int i = 0; i < texts.Length; i++)
					texts[i] = "t" + (s_Next + i);
			else if (value is int[][] counts)
				foreach (int[] row in counts)
					for (int i = 0; i < row.Length; i++)
						row[i] = ++s_Next % 100;
		}
	}

	static byte[] Record(n.CCourt court) {
		global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
		// jp writes through CGameSys.m_pDemoFile, so a memory stream here captures one record.
		global::CGameSys.m_pDemoFile = new global::iv(stream);
		court.jp();
		return stream.ToArray();
	}

	[Fact]
	public void HeaderComesBackWhole() {
		n.CCourt court = Game.Court();
		Fill(typeof(n.CCourt), court);
		Fill(typeof(global::CBall), court.rv);
		Fill(typeof(global::CBounds), court.rv.feq);
		Fill(typeof(global::CTb), court.tb);
		Fill(typeof(global::gb), null);
		// Enums, the float and the uint fall outside Fill's types and get chosen values by hand.
		court.qz = false;
		court.tb.abx = 2.5f;
		court.tb.abt = 77;
		court.lw = global::bv.bcx;
		court.lz = (global::fb) 2;
		court.nh = (n.CCourt.a) 3;
		court.rt = (global::by) 4;
		court.ri = (n.CCourt.i) 5;
		global::my.pm = 6;
		foreach (global::gb player in court.rw) {
			Fill(typeof(global::gb), player);
			Fill(typeof(global::ei.c), player.fqh);
			Fill(typeof(global::CPlayerBnk), player.fqy);
			player.fqh.Level = 7;
			player.fqh.AutoPos = 8;
		}

		string path = global::System.IO.Path.GetTempFileName();
		using (global::System.IO.FileStream stream = global::System.IO.File.Create(path))
			court.jn(new global::iv(stream));
		// Clearing gb's static hj fields, eow and my.pm leaves jo alone to restore them, which the
		// rewritten header then shows.
		foreach (global::System.Reflection.FieldInfo field in typeof(global::gb).GetFields(global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic))
			if (field.FieldType == typeof(global::hj))
				field.SetValue(null, new global::hj());
		global::System.Array.Clear(global::gb.eow);
		global::my.pm = 0;
		n.CCourt copy = global::CGameTe.exn;
		using (global::System.IO.FileStream stream = global::System.IO.File.Open(path, global::System.IO.FileMode.Open))
			copy.tb.abu = copy.jo(new global::iv(stream));
		global::System.IO.MemoryStream again = new global::System.IO.MemoryStream();
		copy.jn(new global::iv(again));
		Assert.Equal(global::System.IO.File.ReadAllBytes(path), again.ToArray());
		Assert.True(copy.mz);
		Assert.DoesNotContain("corrupted", Game.m_Out.ToString());
		global::System.IO.File.Delete(path);
	}

	[Fact]
	public void RecordsCarryTheirFlags() {
		n.CCourt court = Game.Court();
		Assert.Equal(8, Record(court).Length);
		court.rh = global::bv.bcw;
		byte[] record = Record(court);
		// With rh at bcw, four bytes follow the first 8, the top two bits of byte 3 read 3 and of
		// byte 7 read 0, and jp clears rh.
		Assert.Equal(new byte[] { 2, 1, 1, 0 }, record[8..]);
		Assert.Equal(3, record[3] >> 6);
		Assert.Equal(0, record[7] >> 6);
		Assert.Equal(global::bv.uq, court.rh);
		court.rw[0].fqh.Soul = court.rw[1].fqh.Soul = 0;
		court.oz = 1;
		record = Record(court);
		// With players 0 and 1 at soul 0 and oz set, the record shrinks to 5 bytes and oz returns
		// to -1.
		Assert.Equal(5, record.Length);
		Assert.Equal(64, record[4]);
		Assert.Equal(-1, court.oz);
		court.rk = 1;
		court.rj = 1;
		int odd = Record(court).Length;
		Assert.Equal(0, court.rk);
		court.rk = 1;
		court.rj = 0;
		// With rj at 0 the record is 52 bytes longer than with rj at 1.
		Assert.Equal(odd + 52, Record(court).Length);
	}

	[Fact]
	public void DemoEndsTheMatchOrReturnsToTheMenu() {
		n.CCourt court = Game.Court();
		global::CGameSys.m_DemoName = "seen.dmo";
		global::CGameSys.m_DemoMode = global::gm.Play;
		court.jq();
		Assert.Equal(global::bl.xm, court.aen);
		Assert.Equal(global::gm.None, global::CGameSys.m_DemoMode);
		Assert.Contains("--- Demo 'seen.dmo' ended ---", Game.m_Out.ToString());
		court.aen = global::bl.xl;
		// A match already ended with xl keeps it, and with ll at 0 jq sets ho.htu instead.
		court.jq();
		Assert.Equal(global::bl.xl, court.aen);
		court.ll = 0;
		court.aen = 0;
		global::ho.htu = false;
		court.jq();
		Assert.True(global::ho.htu);
		Assert.Equal((global::bl) 0, court.aen);
	}

	[Fact]
	public void StartRecordsThenPlaysBack() {
		string path = global::System.IO.Path.Combine(global::System.IO.Path.GetTempPath(), global::System.Guid.NewGuid() + ".dmo");
		global::fx.fcu.cin(0);
		Game.Run(Game.Keys("mtbal") + "\n", path);
		global::System.IO.MemoryStream header = new global::System.IO.MemoryStream();
		global::CGameTe.exn.jn(new global::iv(header));
		byte[] file = global::System.IO.File.ReadAllBytes(path);
		// The file was absent, so the run recorded: the header, then 8 bytes for each of the six
		// lines, the last one empty.
		Assert.Equal(header.Length + 6 * 8, file.Length);
		Assert.Equal(header.ToArray(), file[..(int) header.Length]);
		// The file now exists, so this run plays it back.
		string output = Game.Run(Game.Keys("mtbal"), path);
		Assert.Contains("--- Demo '" + path + "' ended ---", output);
		Assert.DoesNotContain("corrupted", output);
		Assert.True(global::CGameTe.exm.mz);
		Assert.Equal("", global::CGameTe.exm.nq);
		Assert.Equal(1, global::fx.fcu.cik());
		Assert.Equal(global::gm.None, global::CGameSys.m_DemoMode);
		global::System.IO.File.Delete(path);
	}
}
