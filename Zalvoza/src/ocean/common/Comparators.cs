/*
 * Supplies two EqualsComparator strategies: reference identity and null-tolerant Equals.
 */
namespace ocean.common {

public class Comparators {
	public static EqualsComparator getReferenceComparator() {
		return new ReferenceComparator();
	}

	public static EqualsComparator getEqualsComparator() {
		return new EqualsComparatorImpl();
	}

	public class ReferenceComparator : EqualsComparator {
		public virtual bool compare(object o1, object o2) {
			return o1==o2;
		}
	}

	public class EqualsComparatorImpl : EqualsComparator {
		public virtual bool compare(object o1, object o2) {
			// Two nulls count as equal; when only o1 is null, the result is o2.Equals(null).
			if(o1!=null) return o1.Equals(o2);
			if(o2!=null) return o2.Equals(o1);
			return true;
		}
	}
}

}
