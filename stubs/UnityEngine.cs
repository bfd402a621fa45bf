// Stand-in for the engine (UnityEngine): keys, logging, audio clips and the frame loop that drives CGameSys.
namespace UnityEngine {

	internal enum KeyCode {
		BackQuote, RightShift, KeypadMinus, LeftControl, LeftAlt, Keypad0, Backspace,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}

	internal static class Input {
		internal static global::System.Collections.Generic.HashSet<KeyCode> m_Pressed = new global::System.Collections.Generic.HashSet<KeyCode>();

		internal static bool GetKey(KeyCode key) {
			return m_Pressed.Contains(key);
		}

		/// <summary>
		/// Unity gives true only in the frame a key goes down; this stub gives true in every frame
		/// the key is held, like GetKey.
		/// </summary>
		internal static bool GetKeyDown(KeyCode key) {
			return m_Pressed.Contains(key);
		}
	}

	internal static class Mathf {
		internal static int Abs(int value) {
			return global::System.Math.Abs(value);
		}
	}

	internal static class Debug {
		internal static void LogError(string message) {
			global::System.Console.Error.WriteLine(message);
		}

		internal static void LogFormat(string format, params object[] args) {
			global::System.Console.WriteLine(format, args);
		}
	}

	internal class AudioClip {
		internal float length;
	}

	internal static class Engine {
		internal static void Main(string[] args) {
			global::CGameSys.m_DemoName = args.Length > 0 ? args[0] : null;
			global::CGameSys game = new global::CGameSys();
			game.Start();
			string line;
			while ((line = global::System.Console.ReadLine()) != null) {
				Input.m_Pressed.Clear();
				foreach (string name in line.Split(' ', global::System.StringSplitOptions.RemoveEmptyEntries))
					Input.m_Pressed.Add(global::System.Enum.Parse<KeyCode>(name));
				game.Update();
			}

			Input.m_Pressed.Clear();
			game.OnApplicationQuit();
		}
	}
}
