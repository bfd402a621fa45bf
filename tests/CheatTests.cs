/*
 * Runs the whole program through Game.Run, typing cheat codes one capital letter per frame, and
 * checks the flags, ball size option, score and console text they leave. Statics such as fx.fcu
 * and my.kgk outlive a run, so tests that depend on them set them first, and my.kgk is put back in
 * a finally block.
 */
using Xunit;

public class CheatTests {
	[Fact]
	public void TypedCodeGrowsTheBall() {
		global::fx.fcu.cin(0);
		string output = Game.Run(Game.Keys("mtbal"));
		// The buffer is printed after each letter, then the cheat text; nq ends empty.
		Assert.Contains("mtb\nmtba\nmtbal\nCheat: the ball grows", output.Replace("\r", ""));
		Assert.Equal(1, global::fx.fcu.cik());
		Assert.Equal("", global::CGameTe.exm.nq);
	}

	[Fact]
	public void BallSizeWrapsToNormal() {
		// From 9 the next size wraps to 0.
		global::fx.fcu.cin(9);
		string output = Game.Run(Game.Keys("mtbal"));
		Assert.Equal(0, global::fx.fcu.cik());
		Assert.Contains("Cheat off: normal ball", output);
	}

	[Fact]
	public void TogglesAndTheEndOfTheMatch() {
		string output = Game.Run(Game.Keys("mtbozo") + Game.Keys("mtrun") + Game.Keys("mtall") + Game.Keys("mtkil"));
		n.CCourt court = global::CGameTe.exm;
		Assert.Equal(global::bv.bcw | global::bv.bcx | global::bv.bcz, court.lw);
		Assert.True(court.rw[0].m_Bozo && court.rw[1].m_Bozo && !court.rw[2].m_Bozo);
		Assert.Equal(2, court.rw[1].m_Model);
		Assert.Equal(global::bl.xl, court.aen);
		Assert.Equal(court.oh, court.pe[0]);
		Assert.Equal(1d, Game.Var("Intern.Retired"));
		Assert.Contains("Cheat: bozo players", output);
		Assert.Contains("Cheat: high speed", output);
		Assert.Contains("Cheat: every point won", output);
	}

	[Fact]
	public void MtwinTakesSetsUntilTheMatchIsWon() {
		string output = Game.Run(Game.Keys("mtwin"));
		n.CCourt court = global::CGameTe.exm;
		Assert.Equal(new[] { 1, 0 }, court.pe);
		Assert.Equal(1, court.ok);
		Assert.Equal(global::bl.xn, court.aen);
		Assert.Equal(0, court.ow);
		Assert.Null(Game.Var("Intern.Retired"));
		Assert.Contains("Cheat: the set is won", output);
		// A new run gets new courts from Start; two mtwin codes there end the match with xl and
		// set Intern.Retired.
		Game.Run(Game.Keys("mtwin") + Game.Keys("mtwin"));
		Assert.Equal(global::bl.xl, global::CGameTe.exm.aen);
		Assert.Equal(1d, Game.Var("Intern.Retired"));
	}

	[Fact]
	public void ChordsSetAndClearWinAllPointsOnce() {
		// A chord held over two frames must set bcw once; clearing takes the other chord, also
		// reported once.
		string output = Game.Run("BackQuote RightShift KeypadMinus\nBackQuote RightShift KeypadMinus\n");
		Assert.Equal(global::bv.bcw, global::CGameTe.exm.lw);
		Assert.Single(global::System.Text.RegularExpressions.Regex.Matches(output, "every point won"));
		output = Game.Run("BackQuote RightShift KeypadMinus\nLeftControl LeftAlt Keypad0\nLeftControl LeftAlt Keypad0\n");
		Assert.Equal(global::bv.uq, global::CGameTe.exm.lw);
		Assert.Single(global::System.Text.RegularExpressions.Regex.Matches(output, "normal points"));
	}

	[Fact]
	public void OnlineRefusesAllButMtbal() {
		global::fx.fcu.cin(0);
		global::my.kgk = global::my.a.Online;
		try {
			// Online, the chord and mtkil change nothing, while mtbal still grows the ball.
			Game.Run("BackQuote RightShift KeypadMinus\n" + Game.Keys("mtkil") + Game.Keys("mtbal"));
		}
		finally {
			global::my.kgk = 0;
		}

		n.CCourt court = global::CGameTe.exm;
		Assert.Equal(global::bv.uq, court.lw);
		Assert.Equal(0, court.pe[0]);
		Assert.Equal(1, global::fx.fcu.cik());
	}

	[Fact]
	public void UnknownCodeStaysAndBackspaceDropsALetter() {
		// An unknown code stays in nq, and Backspace drops its last letter.
		string output = Game.Run(Game.Keys("mtxyz") + "Backspace\n");
		Assert.Equal("mtxy", global::CGameTe.exm.nq);
		Assert.EndsWith("mtxyz\nmtxy\n", output.Replace("\r", ""));
	}
}
