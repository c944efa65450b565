/*
 * Presents a report-schema paragraph as a tree node under a content element, creating a fresh
 * ParElemNodeImpl for each element index requested instead of keeping child nodes. Hidden-state
 * checks and font changes go to the shared data context together with the caller's modifiers and
 * selection values. Equality compares the schema paragraph, the data context and the empty-content
 * flag, and the hash is built from the same three parts and cached on first use.
 */
using elmevio.sybelia.common;
using ParNode = elmevio.sybelia.rdom.intf.RDOM.ParNode;
using ParElemNode = elmevio.sybelia.rdom.intf.RDOM.ParElemNode;
using ContentElemNode = elmevio.sybelia.rdom.intf.RDOM.ContentElemNode;
using RNodeVariant = elmevio.sybelia.rdom.intf.RDOM.RNodeVariant;
using elmevio.reportschema.document;
using elmevio.sybelia.data;
using elmevio.sybelia.data.types;
using elmevio.reportschema;
namespace elmevio.sybelia.rdom.impl {

	public class ParNodeImpl : ParNode {
		private readonly ContentElemNodeImpl parentNode;
        private readonly RSPar rs;
		private readonly DataContext data;
		/// <summary>
		/// Set by the creator; it takes part in both equality and the hash, so two nodes over the
		/// same paragraph and data differ when this flag differs.
		/// </summary>
		private readonly bool emptyContentPar;
		/// <summary>
		/// Filled lazily by getHash and never cleared by this class; null means not yet computed.
		/// </summary>
		private java.lang.Integer hashOrNull;

		public ParNodeImpl(ContentElemNodeImpl parent, RSPar rs, DataContext data, bool emptyContentPar)
		{
			this.parentNode = parent;
			this.rs = rs;
			this.data = data;
			this.emptyContentPar = emptyContentPar;
			this.hashOrNull = null;
		}

		/// <summary>
		/// XORs the paragraph's hash with the data context's hash and, for an empty-content
		/// paragraph, also flips bit 0x100; e.g. hashes 5 and 3 give 6, or 0x106 when the flag is
		/// set.
		/// </summary>
		private int countHash() {
			int res = rs.GetHashCode();
			res ^= data.getHash();
			if (emptyContentPar)
			    res ^= 0x100;
			return res;
		}

		/// <summary>
		/// Computes the hash on the first call and returns the cached value on later calls.
		/// </summary>
		public virtual int getHash()
		{
			java.lang.Integer thisHash = this.hashOrNull;
			if (thisHash == null)
			{
			    thisHash = new java.lang.Integer(this.countHash());
			    this.hashOrNull = thisHash;
			}
			return thisHash.intValue();
		}

		/// <summary>
		/// The same object is equal at once; otherwise only another ParNodeImpl can match, and the
		/// parent node is not compared, so paragraphs under different parents with equal schema,
		/// flag and data count as equal.
		/// </summary>
		public virtual bool eq(ParNode node)
		{
			if (node == this)
				return true;
			if (!(node is ParNodeImpl))
				return false;
			ParNodeImpl ps = (ParNodeImpl)node;
			return rs.eq(ps.rs) && emptyContentPar == ps.emptyContentPar && data.eq(ps.data);
		}

		public virtual RSPar getRS()
		{
			return rs;
		}

		public virtual ContentElemNode getParent() {
			return parentNode;
		}

		public virtual int size()
		{
			return rs.getElems().size();
		}

		/// <summary>
		/// Builds a new element node on each call, so repeated calls with the same index give
		/// distinct objects; ix must be a valid index into the element list whose length size
		/// reports.
		/// </summary>
		public virtual ParElemNode getElem(int ix)
		{
			return new ParElemNodeImpl(ix, this, rs.getElems().get(ix), data);
		}

		public virtual RNodeVariant asVariant()
		{
			return new RNodeVariantImpl(this);
		}

		public virtual elmevio.sybelia.rdom.intf.RNode parent()
		{
		    return parentNode;
		}

		public virtual bool isEmptyContentPar()
		{
			return emptyContentPar;
		}

		public virtual bool isHidden(RSContentModifierArray modifiers, ExprValues selValues)
		{
			return data.haveHiddenEfect(modifiers, selValues);
		}

		public virtual RSFont modifyFont(TextMetrics tm, RSFont @base, RSContentModifierArray modifiers, ExprValues selValues)
		{
			return data.modifyFont(tm, @base, modifiers, selValues);
		}
	}
} /*FuncBlockEnd*/ /*ClassEnd*/
