/*
 * Carries the arguments of one command as an immutable record: a user id, a page number, a page
 * count, a header-or-footer destination and a caret position. create checks that the three
 * reference attributes are non-null before calling the private constructor, and each set-method
 * builds a new record with one attribute replaced after the same check on that attribute. eq
 * compares attribute by attribute through private helpers, and GetHashCode mixes all five into a
 * value cached on first use.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.intf.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types {
	/*	command starting the header/footer editing mode
	 *   for user userId
	 *      pageNo: page number
	 *      pagesCount: number of all pages of report
	 *      destination: header or footer
	 *      returnCaret: caret position to return to
	 */
	public class StartEditHeadersModeCmd : ImmObject {
	
		/** type constant in hash code formula */
		private const int TYPE_HASH = 1266725565;
		
		/** per-attribute constants in hash code formula */
		private const int USERID_ATTR 		 = 2134472598;
		/// <summary>
		/// Each attribute adds its own constant before the XOR mixing in GetHashCode, so two
		/// attributes with the same hash h do not cancel, because h + A and h + B differ whenever A
		/// and B differ.
		/// </summary>
		private const int PAGENO_ATTR		 = 1974750720;
		private const int PAGESCOUNT_ATTR	 = 63491323;
		private const int DESTINATION_ATTR	 = -1933488962;
		private const int RETURNCARET_ATTR = -2016313117;

		/** cached hashcode value */
		private /*mutable*/ int hash;
		
		/** struct attributes */
		private readonly    String userId;
		/// <summary>
		/// pageNo and pagesCount accept any int; no range or relation between them is checked in
		/// this type.
		/// </summary>
		private readonly    int pageNo;
		private readonly    int pagesCount;
		private readonly    HeaderOrFooter destination;
		private readonly    CaretPos returnCaret;

			
		/// <summary>
		/// Performs no checks; create and the set-methods, its only callers, validate their
		/// arguments first.
		/// </summary>
		private StartEditHeadersModeCmd(String userId, int pageNo,
									int pagesCount, HeaderOrFooter destination,
									CaretPos returnCaret) {
			this.userId = userId;
			this.pageNo = pageNo;
			this.pagesCount = pagesCount;
			this.destination = destination;
			this.returnCaret = returnCaret;
			
		}

		public static StartEditHeadersModeCmd create(String userId, int pageNo,
									int pagesCount, HeaderOrFooter destination,
									CaretPos returnCaret) {
			SchemaException.ensure(userId != null);
			// The two int attributes have no constraint, so their checks pass the constant true.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(destination != null);
			SchemaException.ensure(returnCaret != null);
			
			return new StartEditHeadersModeCmd(userId, pageNo, pagesCount,
													destination, returnCaret);
		}

		/** get attribute value */
		public virtual String getUserId() {
			return userId;
		}
		
		/** get attribute value */
		public virtual int getPageNo() {
			return pageNo;
		}
		
		/** get attribute value */
		public virtual int getPagesCount() {
			return pagesCount;
		}
		
		/** get attribute value */
		public virtual HeaderOrFooter getDestination() {
			return destination;
		}
		
		/** get attribute value */
		public virtual CaretPos getReturnCaret() {
			return returnCaret;
		}
		
		/** set attribute value of [complex] and get new object  */
		public virtual StartEditHeadersModeCmd setUserId(String userId) {
			SchemaException.ensure(userId != null);
			// The new object starts with hash at zero and computes its own value on demand; the
			// same holds for every set-method.
			return new StartEditHeadersModeCmd(userId, pageNo, pagesCount,
													destination, returnCaret);
		}

		/** set attribute value of [simple] and get new object  */
		public virtual StartEditHeadersModeCmd setPageNo(int pageNo) {
			SchemaException.ensure(true);
			return new StartEditHeadersModeCmd(userId, pageNo, pagesCount,
													destination, returnCaret);
		}
		
		/** set attribute value of [simple] and get new object  */
		public virtual StartEditHeadersModeCmd setPagesCount(int pagesCount) {
			SchemaException.ensure(true);
			return new StartEditHeadersModeCmd(userId, pageNo, pagesCount,
													destination, returnCaret);
		}

		/** set attribute value of [complex] and get new object  */
		public virtual StartEditHeadersModeCmd setDestination(
												HeaderOrFooter destination) {
			SchemaException.ensure(destination != null);
			return new StartEditHeadersModeCmd(userId, pageNo, pagesCount,
													destination, returnCaret);
		}

		/** set attribute value of [complex] and get new object  */
		public virtual StartEditHeadersModeCmd setReturnCaret(
												CaretPos returnCaret) {
			SchemaException.ensure(returnCaret != null);
			return new StartEditHeadersModeCmd(userId, pageNo, pagesCount,
													destination, returnCaret);
		}

		/// <summary>
		/// Null and objects of other types fail the is test before eq runs.
		/// </summary>
		public override bool Equals(Object obj) {
			return (obj is StartEditHeadersModeCmd)
							&& eq((StartEditHeadersModeCmd)obj); 
		}
		
		/** true, if structs' attribute values are equal	*/
		public virtual bool eq(StartEditHeadersModeCmd obj) {
			if (obj == null)
				return false;
				
			if (this == obj)
				return true;
			
			// All five helpers must agree; && stops at the first mismatch, checking the user id
			// first.
			if (eqUserId(this, obj) && eqPageNo(this, obj) 
					&& eqPagesCount(this, obj) && eqDestination(this, obj)
					&& eqReturnCaret(this, obj)) {
				return true;
			}
			
			return false;
		}
		
		private static bool eqUserId(StartEditHeadersModeCmd o1,
									StartEditHeadersModeCmd o2) {
			String attr1 = o1.getUserId();
			String attr2 = o2.getUserId();
		
			// Two nulls count as equal and a single null as unequal; create and setUserId keep
			// userId non-null, so String.Equals, an ordinal character comparison, decides in
			// practice.
			return ((attr1 == null && attr2 == null) 
						|| (attr1 != null && attr2 != null 
							&& attr1.Equals(attr2)));
		}
		
		private static bool eqPageNo(StartEditHeadersModeCmd o1,
									StartEditHeadersModeCmd o2) {
			int attr1 = o1.getPageNo();
			int attr2 = o2.getPageNo();
			
			return (attr1 == attr2);
		}
		
		private static bool eqPagesCount(StartEditHeadersModeCmd o1,
									StartEditHeadersModeCmd o2) {
			int attr1 = o1.getPagesCount();
			int attr2 = o2.getPagesCount();
			
			return (attr1 == attr2);
		}

		private static bool eqDestination(StartEditHeadersModeCmd o1,
									StartEditHeadersModeCmd o2) {
			HeaderOrFooter attr1 = o1.getDestination();
			HeaderOrFooter attr2 = o2.getDestination();
		
			// Uses HeaderOrFooter.eq rather than Equals, with the same null handling as eqUserId.
			return ((attr1 == null && attr2 == null) 
						|| (attr1 != null && attr2 != null 
							&& attr1.eq(attr2)));
		}
		
		private static bool eqReturnCaret(StartEditHeadersModeCmd o1,
									StartEditHeadersModeCmd o2) {
			CaretPos attr1 = o1.getReturnCaret();
			CaretPos attr2 = o2.getReturnCaret();
		
			// Compared through CaretPos.eq, null-tolerant like the other reference attributes.
			return ((attr1 == null && attr2 == null) 
						|| (attr1 != null && attr2 != null 
							&& attr1.eq(attr2)));
		}
		
		/// <summary>
		/// Produces e.g. {userId=u1, pageNo=2, pagesCount=5, destination=..., returnCaret=...},
		/// with destination and returnCaret written in their own string form.
		/// </summary>
		public override String ToString() {
			StringBuffer sb = new StringBuffer();
		
			sb.append("{");
			sb.append("userId=");
			sb.append(getUserId());
			sb.append(", ");
			sb.append("pageNo=");
			sb.append(getPageNo());
			sb.append(", ");
			sb.append("pagesCount=");
			sb.append(getPagesCount());
			sb.append(", ");
			sb.append("destination=");
			sb.append(getDestination());
			sb.append(", ");
			sb.append("returnCaret=");
			sb.append(getReturnCaret());
			sb.append("}");
			
			return sb.ToString();
		}
		
		/// <summary>
		/// Starts from TYPE_HASH and XORs in each attribute's hash plus its constant; int additions
		/// wrap on overflow in the default unchecked context. For pageNo = 3 the term is 3 +
		/// 1974750720 = 1974750723. destination and returnCaret are dereferenced directly, which
		/// relies on create and the set-methods keeping them non-null.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int res = TYPE_HASH;

				res ^= (StringImpl.hashCode(userId) + USERID_ATTR);
				res ^= (pageNo + PAGENO_ATTR);
				res ^= (pagesCount + PAGESCOUNT_ATTR);
				res ^= (destination.GetHashCode() + DESTINATION_ATTR);
				res ^= (returnCaret.GetHashCode() + RETURNCARET_ATTR);
			   
				// Zero is the not-computed marker, so a zero result is stored as TYPE_HASH
				// instead.
				hash = res != 0 ? res : TYPE_HASH;
			}

			return hash;
		}
	}
}
