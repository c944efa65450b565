/*
 * Tagged union of two caret actions, kept in a single object field: variant 0 holds a
 * SimpleCaretMove and variant 1 a SelectCaretMove. The constructor refuses a null payload, and
 * each as-method checks the variant before casting. Two values are equal only if both the variant
 * and the payloads match. The hash is computed on first use and cached.
 */
using System;

using ocean.common;
using schema.runtime.datatypes;
using java.lang;
using schema.runtime.err;

namespace elmevio.logic.intf.types
{
public class CaretMove : ImmObject
{
		private const int TYPE_HASH = 1805794772;

		private int hash = 0;

		private readonly int variant;
		private readonly object value;

		private CaretMove(int variant, object value)
		{
				// Both factories go through this constructor, so value is never null in this type.
				SchemaException.ensure(value != null);
				this.variant = variant;
				this.value = value;
		}

		public static CaretMove createMove(SimpleCaretMove value)
		{
				return new CaretMove(0, value);
		}

		public static CaretMove createSelect(SelectCaretMove value)
		{
				return new CaretMove(1, value);
		}

		public virtual bool isMove()
		{
				return variant == 0;
		}

		public virtual SimpleCaretMove asMove()
		{
				// Calling asMove on a select value fails this ensure instead of reaching the cast.
				SchemaException.ensure(isMove());
				return (SimpleCaretMove)value;
		}

		public virtual bool isSelect()
		{
				return variant == 1;
		}

		public virtual SelectCaretMove asSelect()
		{
				SchemaException.ensure(isSelect());
				return (SelectCaretMove)value;
		}

		// OperationMatcher
		public virtual void match()
		{
				// Only checks that the variant is 0 or 1; the branches are empty.
				if (isMove());
				else if (isSelect());
				else
						throw Err.errM(this);
		}

		// OperationMatcherUnpack
		public virtual void matchUnpack()
		{
				// Makes the same check as match, but also calls the as-method, which runs that
				// method's variant ensure.
				if (isMove())
				{
						asMove();
				}
				else if (isSelect())
				{
						asSelect();
				}
				else
						throw Err.errM(this);
		}

		public override string ToString()
		{
				if (isMove())
				{
						return "move(" + asMove() + ")";
				}
				if (isSelect())
				{
						return "select(" + asSelect() + ")";
				}
				throw SchemaException.err();
		}

		public virtual bool eq(CaretMove obj)
		{
				if (obj == null)
				{
						return false;
				}
				if (this == obj)
				{
						return true;
				}
				// Payloads are compared with value.Equals, so payload equality is whatever the
				// payload type defines.
				return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}

		public override bool Equals(object obj)
		{
				return obj is CaretMove && eq((CaretMove)obj);
		}

		public override int GetHashCode()
		{
				if (hash == 0)
				{
						// Starts from the variant polynomial, which is 1601 for move and
						// 1*(1-79)+1601 = 1523 for select, then XORs in the payload's hash.
						// Strings are hashed through StringImpl.hashCode.
						int th = (variant * (variant - 79) + 1601);
						if (value != null)
						{
								object o = value;
								th ^= (o is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) o) : value.GetHashCode();
						}
						else
						{
								th ^= TYPE_HASH;
						}
						// A zero result is stored as TYPE_HASH so the cache check does not treat
						// it as unset.
						hash = th != 0 ? th : TYPE_HASH;
				}
				return hash;
		}

		public virtual object MemberwiseClone()
		{
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		}

}

}
