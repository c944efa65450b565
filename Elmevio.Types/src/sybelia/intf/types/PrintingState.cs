/*
 * Represents the stages of a printing run as tagged values: init with no payload, layoutStep1,
 * layoutStep2, drawStep, and finished carrying a PrintDoc. The tag is a number from 0 to 4 and the
 * payload sits in one object field, so each asX accessor checks the tag before casting. The create
 * factories take a ready payload, while mkLayoutStep1, mkLayoutStep2 and mkDrawStep first build
 * the payload from its parts. Instances are immutable, so moving to another stage means building a
 * new PrintingState. Equality and hashing both use the tag and the payload.
 */
using java.lang;
namespace elmevio.sybelia.intf.types
{
	using System;
	using elmevio.renderschema;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	public class PrintingState : ImmObject
	{
		private const int TYPE_HASH = 960479068;
		private int hash;

		/// <summary>
		/// This is the shared init instance; because init carries nothing, every call to createInit
		/// returns this same object.
		/// </summary>
		private static readonly PrintingState CONST_INIT = new PrintingState(0);

		/// <summary>
		/// The tags are 0 for init, 1 for layoutStep1, 2 for layoutStep2, 3 for drawStep and 4 for
		/// finished.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		private PrintingState(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private PrintingState(int variant, object value)
		{
			hash = 0;
			// Every stage except init carries a payload, so this constructor requires one.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static PrintingState createInit()
		{
			PrintingState v = CONST_INIT;
			return v;
		}

		public static PrintingState createLayoutStep1(LayoutStep1 value)
		{
			PrintingState v = new PrintingState(1, value);
			return v;
		}

		public static PrintingState createLayoutStep2(LayoutStep2 value)
		{
			PrintingState v = new PrintingState(2, value);
			return v;
		}

		public static PrintingState createDrawStep(DrawStep value)
		{
			PrintingState v = new PrintingState(3, value);
			return v;
		}

		public static PrintingState createFinished(PrintDoc value)
		{
			PrintingState v = new PrintingState(4, value);
			return v;
		}

		public static PrintingState mkLayoutStep1(LBreak currentBreak, PageLimits limits)
		{
			// Builds the LayoutStep1 from the current break and the page limits, then tags it as
			// stage 1.
			PrintingState v = createLayoutStep1(LayoutStep1.create(currentBreak, limits));
			return v;
		}

		public static PrintingState mkLayoutStep2(PageLimits limits, LBreak currentBreak, LPages pages, int pageNr)
		{
			// The argument order differs from mkLayoutStep1: limits comes first and currentBreak
			// second, as LayoutStep2.create expects.
			PrintingState v = createLayoutStep2(LayoutStep2.create(limits, currentBreak, pages, pageNr));
			return v;
		}

		public static PrintingState mkDrawStep(PrintDocPages pages, PrintLayout layout)
		{
			PrintingState v = createDrawStep(DrawStep.create(pages, layout));
			return v;
		}

		public virtual bool isInit()
		{
			bool v = (variant == 0);
			return v;
		}

		public virtual bool isLayoutStep1()
		{
			bool v = (variant == 1);
			return v;
		}

		public virtual LayoutStep1 asLayoutStep1()
		{
			// Calling this on any other stage, for example on the init instance, fails the check
			// before the cast can run.
			SchemaException.ensure(isLayoutStep1());
			LayoutStep1 v = (LayoutStep1) value;
			return v;
		}

		public virtual bool isLayoutStep2()
		{
			bool v = (variant == 2);
			return v;
		}

		public virtual LayoutStep2 asLayoutStep2()
		{
			SchemaException.ensure(isLayoutStep2());
			LayoutStep2 v = (LayoutStep2) value;
			return v;
		}

		public virtual bool isDrawStep()
		{
			bool v = (variant == 3);
			return v;
		}

		public virtual DrawStep asDrawStep()
		{
			SchemaException.ensure(isDrawStep());
			DrawStep v = (DrawStep) value;
			return v;
		}

		public virtual bool isFinished()
		{
			bool v = (variant == 4);
			return v;
		}

		public virtual PrintDoc asFinished()
		{
			SchemaException.ensure(isFinished());
			PrintDoc v = (PrintDoc) value;
			return v;
		}

		public virtual void match()
		{
			if (isInit())
			{
			}
			else if (isLayoutStep1())
			{
			}
			else if (isLayoutStep2())
			{
			}
			else if (isDrawStep())
			{
			}
			else if (isFinished())
			{
			}
			else
			{
				// Reached only if the tag lies outside 0 to 4, which none of the factories
				// produce.
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (isInit())
			{
			}
			else if (isLayoutStep1())
			{
				// The return value is dropped; the call confirms that the payload has the type
				// expected for its tag.
				asLayoutStep1();
			}
			else if (isLayoutStep2())
			{
				asLayoutStep2();
			}
			else if (isDrawStep())
			{
				asDrawStep();
			}
			else if (isFinished())
			{
				asFinished();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			System.String v;
			if (isInit())
			{
				// init prints as a bare word, while other stages print as name(payload), for
				// example "finished(" followed by the PrintDoc's string and ")".
				v = "init";
			}
			else if (isLayoutStep1())
			{
				v = new StringBuffer().append(new StringBuffer().append("layoutStep1(").append(asLayoutStep1()).ToString()).append(")").ToString();
			}
			else if (isLayoutStep2())
			{
				v = new StringBuffer().append(new StringBuffer().append("layoutStep2(").append(asLayoutStep2()).ToString()).append(")").ToString();
			}
			else if (isDrawStep())
			{
				v = new StringBuffer().append(new StringBuffer().append("drawStep(").append(asDrawStep()).ToString()).append(")").ToString();
			}
			else if (isFinished())
			{
				v = new StringBuffer().append(new StringBuffer().append("finished(").append(asFinished()).ToString()).append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			}

			return v;
		}

		public virtual bool eq(PrintingState obj)
		{
			bool v;
			if (obj == null)
			{
				v = false;
			}
			else if (this == obj)
			{
				v = true;
			}
			else
			{
				// The tags must match, then the payloads are compared with their own Equals; two
				// init values both have null payloads and are equal on the tag alone.
				v = (variant == obj.variant && (value == null ? obj.value == null : !(obj.value == null) && value.Equals(obj.value)));
			}

			return v;
		}

		public override bool Equals(object obj)
		{
			bool v = ((System.Object) obj is PrintingState && eq((PrintingState) obj));
			return v;
		}

		public override int GetHashCode()
		{
			int v;
			if (hash == 0)
			{
				// The seed per tag is 0 → 1601, 1 → 1523, 2 → 1447, 3 → 1373 and 4 → 1301; init
				// then XORs in TYPE_HASH because it has no payload.
				v = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object val = value;
					v ^= (!(val is string) ? val.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String) val));
				}
				else
				{
					v ^= TYPE_HASH;
				}

				// A zero result is replaced by TYPE_HASH, so the lazily stored hash is never read
				// as not-yet-computed.
				hash = (v != 0 ? v : TYPE_HASH);
			}

			return hash;
		}

		public virtual System.Object MemberwiseClone()
		{
			// The copy returned below comes from base.MemberwiseClone and is shallow, so it shares
			// the payload object and keeps the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
