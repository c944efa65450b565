/*
 * Maps each key to a list of values, so repeated puts under one key accumulate instead of
 * replacing one another.
 */
using java.util;
using ocean.common;

namespace elmevio.odl_xml.resultSets.impl
{
	public class HashMultiMap
	{
		private readonly HashMap h;

		public HashMultiMap()
		{
			h = new HashMap();			
		}


		public virtual void put(object keyOrNull, object valueOrNull)
		{
			// The list is created on first use and is stored back on every put. The stored list is
			// the same object being appended to.
			ArrayList res = (ArrayList)h.get(keyOrNull);
			if (res == null) {
				res = new ArrayList();
			}
			res.add(valueOrNull);
			h.put(keyOrNull, res);
		}


		public virtual object[] get(object keyOrNull)
		{
			ArrayList v = (ArrayList)h.get(keyOrNull);
			if (v == null) {
				// An unknown key returns an empty array rather than null.
				return new object[0];
			} else {
				var res = v.toArray();
				Err.errN(res);
				return res;
			}
		}
	}
}
