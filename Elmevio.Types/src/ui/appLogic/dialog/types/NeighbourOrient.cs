/*
 * Two-valued choice, bottom or right, held as an int tag. The constructor is private and the
 * instances are shared, so callers obtain values through createBottom and createRight. Queries,
 * match, ToString and equality all branch on the tag.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace elmevio.ui.appLogic.dialog.types
{
	public class NeighbourOrient : ImmObject
	{
		private const int TYPE_HASH = 1241163426;
		private readonly static NeighbourOrient CONST_BOTTOM = new NeighbourOrient(0);
		private readonly static NeighbourOrient CONST_RIGHT = new NeighbourOrient(1);
		private readonly int variant;
		private NeighbourOrient(int variant)
		{
			this.variant = variant;
		}

		public static NeighbourOrient createBottom()
		{
			return CONST_BOTTOM;
		}

		public static NeighbourOrient createRight()
		{
			return CONST_RIGHT;
		}
		/// <summary>
		/// Returns for either known tag and throws via Err.errM otherwise.
		/// </summary>
		public virtual void match()
		{
            if (isBottom())
            {
                return;
            }
            if (isRight())
            {
                return;
            }
            throw Err.errM(this);
		}

		public virtual bool isBottom()
		{
			return (variant == 0);
		}

		public virtual bool isRight()
		{
			return (variant == 1);
		}
		public override string ToString()
		{
            if (isBottom())
            {
                return "bottom";
            }
            if (isRight())
            {
                return "right";
            }
            throw SchemaException.err();
		}
		/// <summary>
		/// Compares tags rather than references, so a copy made by MemberwiseClone equals its
		/// source.
		/// </summary>
		public virtual bool eq(NeighbourOrient obj)
		{
            if (obj == null)
            {
                return false;
            }
            return (variant == obj.variant);
		}
		public override bool Equals(object obj)
		{
			return ((obj is NeighbourOrient) && eq((NeighbourOrient) obj));
		}
		public override int GetHashCode()
		{
			// The hash is a quadratic in the tag XORed with TYPE_HASH. Bottom gives 1601 ^
			// TYPE_HASH, and right gives 1*(1-79)+1601 = 1523, then ^ TYPE_HASH.
			int result = (variant * (variant - 79) + 1601)
					^ TYPE_HASH;
			return result;
		}
        public new virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }
	}
}
