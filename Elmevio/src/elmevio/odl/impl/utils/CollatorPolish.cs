/*
 * Compares strings character by character, ignoring letter case, with each Polish letter sorted
 * right after its base Latin letter.
 */
using java.lang;

namespace elmevio.odl.impl.utils {
    public class CollatorPolish {
        private const string POLISH_LETTERS = "ąćęłńóśżź";
        private const string UPCASE_POLISH = "ĄĆĘŁŃÓŚŻŹ";
        private const string NO_OGONKI = "acelnoszz";

        public static int cmpStringPolish(string s1, string s2) {
			int ret = 0;

			// The first differing character decides. When one string is a prefix of the other, the
			// shorter sorts first, so "ab" < "abc", and two empty strings compare as 0.
			for (int i = 0, n = Math.max(s1.Length, s2.Length); ret == 0 && i < n; i++) {
				if (i == s1.Length) {
					ret = -1;
				} else if (i == s2.Length) {
					ret = 1;
				} else {
					ret = cmpCharPolish(s1[i], s2[i]);
				}
			}

			return ret;
		}

		private static int cmpCharPolish(char c1, char c2) {
			c1 = toLowerPolish(c1);
			c2 = toLowerPolish(c2);

			int i1 = POLISH_LETTERS.IndexOf(c1);
			bool isPolish1 = i1 != -1;
			int i2 = POLISH_LETTERS.IndexOf(c2);
			bool isPolish2 = i2 != -1;
			
			int ret;

			if (!isPolish1 && !isPolish2) {
				ret = c1 >= c2 ? (c1 <= c2 ? 0 : 1) : -1;
			} else {
				// Ties on the base letter are broken by rank: plain letters get 0, Polish letters
				// 1, and the two code points tested here 2. Example: 'ą' against 'a' shares base
				// 'a' and ranks 1 against 0, giving 1. 'ą' against 'b' gives -1, since 'a' < 'b'.
				int rank1 = !isPolish1 ? 0 : ((c1 != 379 && c1 != 380) ? 1 : 2);
				int rank2 = !isPolish2 ? 0 : ((c2 != 379 && c2 != 380) ? 1 : 2);

				if (isPolish1) {
					c1 = NO_OGONKI[i1];
				}
				if (isPolish2) {
					c2 = NO_OGONKI[i2];
				}

				ret = c1 < c2 ? -1 : (c1 <= c2 ? (rank1 >= rank2 ? (rank1 <= rank2 ? 0 : 1) : -1) : 1);
			}

			return ret;
		}
		
		private static char toLowerPolish(char c) {
			char toLow;
			
			if (Character.isUpperCase(c)) {
				toLow = Character.toLowerCase(c);
			} else toLow = c;
		
			return toLow;
		}
    }
}
