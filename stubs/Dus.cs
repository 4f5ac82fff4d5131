// Stand-in for the outside assertion library Ixvera.Proglibs.Dus, which no registry serves: only
// the Assert that this library calls.
using System;

namespace Ixvera.Proglibs.Dus {
	public static class Dus {

		/// <summary>
		/// Does nothing when condition holds; else throws with message and the place it names.
		/// </summary>
		public static void Assert(bool condition, string message, string module, string file, int line, string function) {
			if (!condition) {
				throw new InvalidOperationException(message + " [" + module + ", " + function + ", line " + line + "]");
			}
		}

	}

}
