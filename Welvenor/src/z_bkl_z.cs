/*
 * Compares strings ignoring case, and hashes the lowercased text so keys that are equal by this
 * comparer hash alike.
 */
using System;
using System.Collections.Generic;

namespace Welvenor {
	public class z_bkl_z : EqualityComparer<string> {
		public override bool Equals(string s1, string s2) {
			return String.Compare(s1, s2, true) == 0;
		}

		public override int GetHashCode(string s) {
			return s.ToLower().GetHashCode();
		}
	}
}
