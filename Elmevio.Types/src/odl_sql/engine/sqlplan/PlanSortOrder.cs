namespace elmevio.odl_sql.engine.sqlplan
{
	using System;	/*IMPORT_JAVA*/
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException = schema.runtime.err.SchemaException;
	using StringBuffer = java.lang.StringBuffer;
	/// <summary>
	///---------------------------------
	///  PlanSortOrder
	///  List of PlanSortVar.
	///---------------------------------
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PlanSortOrder: ImmObject
	{
		/// <summary>
		/// <para>The unique empty list: EMPTY.size() = 0.</para>
		///
		/// </summary>
		public static readonly PlanSortOrder EMPTY = new PlanSortOrder();
		/// <summary>
		/// Never null: the public constructor passes ObjectArray.ZERO, and every other instance
		/// wraps the array returned by an ObjectArray operation. Equality and hashing both read
		/// only this field, so they stay consistent.
		/// </summary>
		private readonly ObjectArray arr;

		private PlanSortOrder(ObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>
		/// Builds a new empty list. EMPTY is the shared one, but eq compares contents, so any empty
		/// list equals EMPTY.
		/// </summary>
		public PlanSortOrder(): this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// <para>Compares <code>this</code> with <code>obj</code>. Two lists are equal when they have the same size and
		/// their corresponding elements are equal. Note that comparing is deep.</para>
		///
		/// <para><code>EMPTY.eq(EMPTY) = true</code>,<br>
		/// <code>(L.eq(null) = false</code>,<br>
		/// <code>L.eq(L) = true</code>,<br>
		/// <code>L.eq(M) = (L.size() = M.size() and L.$get(i) = M.$get(i) for all i in 0 ... L.size()-1)</code></para>
		///
		/// </summary>
		public virtual bool eq(PlanSortOrder obj)
		{
			// There is no reference shortcut; the element-by-element comparison is left to
			// ObjectArray.Equals. A null argument gives false.
			bool result = obj != null && arr.Equals(obj.arr);
			return result;
		} //eq

		/// <summary>
		/// <para>Compares <code>this</code> with <code>obj</code>. </para>
		///
		/// <para>The parameter <code>obj</code> is of type <code>Object</code> to be consistent with the equals-method of the Java
		/// java.lang.Object-class.</para>
		///
		/// <para><code>L.equals(M) = (M is PlanSortOrder and L.eq((PlanSortOrder)M))</code></para>
		///
		/// </summary>
		public override bool Equals(Object obj)
		{
			int equal;
			// The is-test is false for null, so Equals(null) returns false without reaching eq.
			if (!(obj is PlanSortOrder) || !eq((PlanSortOrder)obj))
			{
				equal = 0;
			}
			else
			{
				equal = 1;
			}
			bool result = (equal != 0);
			return result;
		} //equals

		/// <summary>
		/// <para>Returns the number of elements in this list. </para>
		///
		/// <para>Example: <code>EMPTY.size() = 0</code></para>
		///
		/// </summary>
		public virtual int size()
		{
			int result = arr.size();
			return result;
		} //size

		/// <summary>
		/// <para>Adds <code>elem</code> at the end of this list and returns the <b>new</b> list.</para>
		///
		/// <para>Example (type <code>()</code> will denote the empty list in the following):</para>
		///
		/// <para>Let <code>L = ()</code>, then <code>L.add(a).add(b) = (a, b)</code>, and the old list
		/// <code>L</code> remains unchanged, i.e. <code>L = ()</code>.</para>
		///
		/// </summary>
		public virtual PlanSortOrder add(PlanSortVar elem)
		{
			// Null elements are rejected by add, put and insert, so a list built through these
			// holds no null. Remove and move take no element and need no check.
			SchemaException.ensure(elem!=null);
			PlanSortOrder result = new PlanSortOrder(arr.add(elem));
			return result;
		} //add

		/// <summary>
		/// <para>Replaces the element at index <code>i</code> by <code>elem</code> and returns the <b>new</b> list.
		/// It is required, that <code>i</code> satisfies: <code>0 &lt;= i &lt;= this.size()</code>. For <code>i = this.size()</code>
		/// the method corresponds to the <code>add</code> method. </para>
		///
		/// <para>Examples and conditions similar to method <code>list</code>.</para>
		///
		/// </summary>
		public virtual PlanSortOrder put(int i,PlanSortVar elem)
		{
			SchemaException.ensure(elem!=null);
			PlanSortOrder result = new PlanSortOrder(arr.put(i,elem));
			return result;
		} //put

		/// <summary>
		/// <para>Inserts <code>elem</code> at position <code>pos</code> in this list and returns the <b>new</b> list.
		/// It is required, that <code>pos</code> satisfies: <code>0 &lt;= pos &lt;= this.size()</code>. For <code>pos = this.size()</code>
		/// the method corresponds to the method <code>add</code>. </para>
		///
		/// <para>Examples and conditions similar to method <code>list</code>.</para>
		///
		/// </summary>
		public virtual PlanSortOrder insert(int pos,PlanSortVar elem)
		{
			SchemaException.ensure(elem!=null);
			PlanSortOrder result = new PlanSortOrder(arr.insert(pos,elem));
			return result;
		} //insert

		/// <summary>
		/// <para>Removes the element at position <code>index</code> of this list and returns the <b>new</b> list.</para>
		///
		/// <para>It is required, that <code>index</code> fulfils: <code>0 &lt;= index and index &lt;= this.size()-1</code> 
		/// if <code>this.size() &gt; 0</code>, and the list must not be empty (i.e. this.size() &gt; 0).</para>
		///
		/// <para>Example: <code>(a, b, c, d).remove(1) = (a, c, d)</code></para>
		///
		/// </summary>
		public virtual PlanSortOrder remove(int index)
		{
			// The index is not checked here; an out-of-range index is handled by
			// ObjectArray.remove.
			PlanSortOrder result = new PlanSortOrder(arr.remove(index));
			return result;
		} //remove

		/// <summary>
		/// <para>Moves the element at position <code>oldpos</code> to new position <code>newpos</code> and returns the <b>new</b> list. 
		/// The elements in between are moved accordingly.</para>
		///
		/// <para>It is required, that indexes <code>oldpos</code> and <code>newpos</code> fulfil: 
		/// <code>0 &lt;= oldpos and oldpos &lt;= this.size()-1</code> if
		/// <code>this.size() &gt; 0</code> or <code>oldpos = 0</code> if <code>this.size() = 0</code>, and the same is required for 
		/// <code>newpos</code> (with this-&gt;size() resulting from the removal of the element at <code>oldpos</code>).</para>
		///
		/// <para>Example: <code>(a, b, c, d).move(0, 2) = (b, c, a, d)</code></para>
		///
		/// </summary>
		public virtual PlanSortOrder move(int oldpos,int newpos)
		{
			PlanSortOrder result = new PlanSortOrder(arr.move(oldpos,newpos));
			return result;
		} //move

		/// <summary>
		/// <para>Concatenates this list and list <code>obj</code> and returns the <b>new</b> list. </para>
		///
		/// <para>Example: <code>(a, b).concat((c, d)) = (a, b, c, d)</code>, and no list will be changed, i.e. the
		/// old lists are: <code>(a, b) = (a, b), (c, d) = (c, d)</code></para>
		///
		/// </summary>
		public virtual PlanSortOrder concat(PlanSortOrder obj)
		{
			PlanSortOrder result = this;
			int i;
			// Appending one element at a time sends each element through the null check in add.
			// For an empty obj the loop does not run and this same instance is returned. A null
			// obj throws NullReferenceException at obj.size().
			for (i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i)); 
			} //for
			return result;
		} //concat

		/// <summary>
		/// <para>Returns the element with index <code>ix</code>.</para>
		///
		/// </summary>
		public virtual PlanSortVar get(int ix)
		{
			// For elements stored through this class the cast holds, since add, put and insert
			// accept only PlanSortVar.
			PlanSortVar result = (PlanSortVar)arr.get(ix);
			return result;
		} //get

		/// <summary>
		/// <para>Returns the index of the first element that is equal to <code>elem</code>. If no such
		/// element exists, <code>-1</code> is returned.</para>
		///
		/// <para>Example: Let <code>L</code> be a list containing <code>(a, b, c, a, b, c)</code>, then: <code>L.find(b) = 1</code>
		/// and <code>L.find(qq) = -1</code>, in the last case, <code>qq</code> is no element of <code>L</code>.</para>
		///
		/// </summary>
		public virtual int find(PlanSortVar elem)
		{
			// elem is not null-checked here. The lookup is done by ObjectArray.find, with -1 when
			// nothing matches.
			int result = arr.find(elem);
			return result;
		} //find

		/// <summary>
		/// <para>Pretty prints this list.</para>
		///
		/// </summary>
		public override String ToString()
		{
			StringBuffer buff = new StringBuffer();
			buff.append("[");
			int i;
			for (i = 0; i < size(); i++)
			{ 
				buff.append(get(i));
				// The separator goes only between elements: (a, b) prints "[a, b]" and an empty
				// list prints "[]".
				if (i < size() - 1)
				{
					buff.append(", ");
				}
			} //for
			buff.append("]");
			String result = buff.ToString();
			return result;
		} //toString

		/// <summary>
		/// <para>Hash value of this list, i.e. for <code>L.equals(M)</code> holds <code>L.hashCode() = M.hashCode()</code>. 
		/// Note that changing the elements in this list can also change the hash code, if this is caused by the hash code of some
		/// elements, e.g. for changing an element from a <code>null</code>-value to an element that is not null.</para>
		///
		/// </summary>
		public override int GetHashCode()
		{
			// Read from the array on every call, not cached. Since eq also compares only arr,
			// equal lists get equal hashes.
			int result = arr.GetHashCode();
			return result;
		} //hashCode

		public virtual Object MemberwiseClone()
		  {
 			  com.ms.vjsharp.lang.ObjectImpl.clone(this);
			  // base.MemberwiseClone makes a shallow copy, so the copy shares the same arr.
			  object result = base.MemberwiseClone();
			  return result;
		  }
	} //PlanSortOrder
} //namespace
