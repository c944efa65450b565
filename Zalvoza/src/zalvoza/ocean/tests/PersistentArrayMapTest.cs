/*
 * Differential tests for persistent collections: each loop applies the same random operations to a
 * PersistentMap and a java.util.TreeMap, or to a PersistentArray and a java.util.ArrayList, and
 * asserts with Err.ensure that every read agrees. Updates on the persistent structures return a
 * new instance, so the loops reassign pm and pa. At fixed intervals both sides are iterated in
 * step to compare order and length.
 */
using System;
using zalvoza.ocean.common;

namespace zalvoza.ocean.tests
{
	
	public class PersistentArrayMapTest
	{
		
		/// <summary>
		/// RANGE keeps map keys in 0–9999 so puts, removes and lookups hit the same keys often;
		/// with TESTS at 10,000,000, progress prints every 100,000 ops and iterators are compared
		/// every 10,000 ops, 1,000 times in all.
		/// </summary>
		private const int RANGE = 10000, TESTS = 10000000, OUTPUT_EVERY = 100000, ITERATORS_EVERY = 10000;
		
		private static void  testMap()
		{
			System.Console.Out.WriteLine("******** testing map ********");
			// The clock-based seed is printed so a failing run can be replayed by fixing it, as
			// testArray does.
			long seed = java.lang.System.currentTimeMillis();
			java.util.Random r = new java.util.Random(seed);
			global::ocean.common.Stopper s = new global::ocean.common.Stopper();
			System.Console.Out.WriteLine("seed = " + seed);
			zalvoza.ocean.adt.PersistentMap pm = new zalvoza.ocean.adt.PersistentMap();
			java.util.TreeMap tm = new java.util.TreeMap();
			for (int i = 0; i < TESTS; i++)
			{
				if ((i + 1) % OUTPUT_EVERY == 0)
				{
					System.Console.Out.WriteLine((i + 1) + " ops=" + s.getPerSecond(i));
				}
				// Runs at i = 0, 10000, 20000 and so on; the PersistentMap must iterate entries in
				// the TreeMap's sorted key order, or the key check fails.
				if ((i % ITERATORS_EVERY) == 0)
				{
					java.util.Iterator i1 = pm.getIterator();
					java.util.Iterator i2 = tm.entrySet().iterator();
					while (i1.hasNext() && i2.hasNext())
					{
						zalvoza.ocean.adt.PersistentMapEntry pme = (zalvoza.ocean.adt.PersistentMapEntry) i1.next();
						java.util.Map.Entry me = (java.util.Map.Entry) i2.next();
						Err.ensure(pme.key.Equals(me.getKey()));
						// Values compare by reference: both maps store the same vv object, so this
						// holds only if the persistent map returns the stored instance.
						Err.ensure(pme.value == me.getValue());
					}
					// After the paired loop, one iterator still having items means the sizes
					// differ.
					Err.ensure(i1.hasNext() == i2.hasNext());
				}
				int x = r.nextInt(RANGE), v = r.nextInt();
				java.lang.Integer xx = new java.lang.Integer(x);
				java.lang.Integer vv = new java.lang.Integer(v);
				switch (r.nextInt(4))
				{
					
					case 0: 
						pm = pm.put(xx, vv);
						tm.put(xx, vv);
						break;
					
					case 1: 
						pm = pm.remove(xx);
						tm.remove(xx);
						break;
					
					case 2: 
						// Also by reference; for an absent key it passes only if pm.get returns
						// null, as TreeMap.get does.
						Err.ensure((pm.get(xx) == tm.get(xx)));
						break;
					
					case 3: 
						Err.ensure(pm.contains(xx) == tm.containsKey(xx));
						break;
					}
			}
			System.Console.Out.WriteLine("OK");
		}
		
		private static void  testArray()
		{
			System.Console.Out.WriteLine("******** testing array ********");
			// A fixed seed makes java.util.Random replay the same operation sequence on every run.
			long seed = 1062180309298L;
			java.util.Random r = new java.util.Random(seed);
			global::ocean.common.Stopper s = new global::ocean.common.Stopper();
			System.Console.Out.WriteLine("seed = " + seed);
			zalvoza.ocean.adt.PersistentArray pa = new zalvoza.ocean.adt.PersistentArray();
			java.util.ArrayList al = new java.util.ArrayList();
			for (int i = 0; i < TESTS; i++)
			{
				if ((i + 1) % OUTPUT_EVERY == 0)
				{
					System.Console.Out.WriteLine((i + 1) + " size=" + pa.size() + " ops=" + s.getPerSecond(i));
				}
				if ((i % ITERATORS_EVERY) == 0)
				{
					java.util.Iterator i1 = pa.getIterator();
					java.util.Iterator i2 = al.iterator();
					while (i1.hasNext() && i2.hasNext())
					{
						Err.ensure(i1.next() == i2.next());
					}
					Err.ensure(i1.hasNext() == i2.hasNext());
				}
				int x = r.nextInt();
				java.lang.Integer aa = new java.lang.Integer(x);
				switch (r.nextInt(5))
				{
					
					case 0: 
						Err.ensure(pa.size() == al.size());
						break;
					
					case 1: 
						// nextInt(size + 1) allows pos == size, so inserts can append; on an empty
						// array pos is 0.
						int pos = r.nextInt(pa.size() + 1);
						pa = pa.insert(pos, aa);
						al.add(pos, aa);
						break;
					
					case 2: 
						// set, get and remove need an existing index, and nextInt(0) would throw,
						// so they are skipped while the array is empty.
						if (pa.size() != 0)
						{
							pos = r.nextInt(pa.size());
							pa = pa.set(pos, aa);
							al.set(pos, aa);
						}
						break;
					
					case 3: 
						if (pa.size() != 0)
						{
							pos = r.nextInt(pa.size());
							Err.ensure(pa.get(pos) == al.get(pos));
						}
						break;
					
					case 4: 
						if (pa.size() != 0)
						{
							pos = r.nextInt(pa.size());
							pa = pa.remove(pos);
							// pos is an int, so this removes by index rather than by value.
							al.remove(pos);
						}
						break;
					}
			}
			System.Console.Out.WriteLine("OK");
		}
	}
}
