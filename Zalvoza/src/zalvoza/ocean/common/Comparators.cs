/*
 * Provides two shared, stateless Comparator instances that order boxed Integer and Long values by
 * their unboxed numbers through ScmUtils.cmp.
 */
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace zalvoza.ocean.common
{
	public sealed class Comparators
	{
		public static readonly Comparator integerComparator = new IntegerComparator();
		public static readonly Comparator longComparator = new LongComparator();
		
		public class IntegerComparator : Comparator
		{
			public virtual int compare(object o1, object o2)
			{
				// Both arguments must be non-null Integer objects; any other type fails the cast.
				int result = ScmUtils.cmp(((Integer)o1).intValue(), ((Integer)o2).intValue());
				return result;
			}
			
			public IntegerComparator()
			{
			}
		}
		
		public class LongComparator : Comparator
		{
			public virtual int compare(object o1, object o2)
			{
				int result = ScmUtils.cmp(((Long)o1).longValue(), ((Long)o2).longValue());
				return result;
			}
			
			public LongComparator()
			{
			}
		}

		public Comparators()
		{
		}
	}
}
