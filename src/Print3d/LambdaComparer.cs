using System;
using System.Collections;

namespace Print3d {
	public class LambdaComparer<T> : IComparer {
		private readonly Func<T, T, int> _compare;

		public LambdaComparer(Func<T, T, int> compare) {
			_compare = compare;
		}

		public int Compare(object x, object y) {
			return _compare((T)x, (T)y);
		}
	}
}
