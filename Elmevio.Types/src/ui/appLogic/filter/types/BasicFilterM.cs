/*
 * Records a basic filter: a BasicFilterField argument, a FilterExprOpKindOption operator and a
 * FilterExprOpArgs operand set, all three required. create null-checks the values in the order
 * arg, op, args before calling the private constructor. Each setter applies the same check to its
 * own value, then copies the two untouched fields into a new instance. eq compares field by field
 * through eqArg, eqOp and eqArgs, each deferring to the field type's own eq, and GetHashCode mixes
 * the three field hashes into a value cached in hash.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using elmevio.logic.intf.types;

namespace elmevio.ui.appLogic.filter.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BasicFilterM : ImmObject
	{
		/// <summary>
		/// Cached hash; 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		private readonly BasicFilterField arg;
		private readonly FilterExprOpKindOption op;
		private readonly FilterExprOpArgs args;
		private const int TYPE_HASH = 1340165095;

		private BasicFilterM(BasicFilterField arg, FilterExprOpKindOption op, FilterExprOpArgs args)
		{
			this.hash = 0;
			this.arg = arg;
			this.op = op;
			this.args = args;
		}

		public static BasicFilterM create(BasicFilterField arg, FilterExprOpKindOption op, FilterExprOpArgs args)
		{
			int num;
			if (arg == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			// Checks run in the order arg, op, args, each passing false to SchemaException.ensure
			// when its value is null.
			SchemaException.ensure(num != 0);
			int opSet;
			if (op == null)
			{
				opSet = 0;
			}
			else
			{
				opSet = 1;
			}
			SchemaException.ensure(opSet != 0);
			int argsSet;
			if (args == null)
			{
				argsSet = 0;
			}
			else
			{
				argsSet = 1;
			}
			SchemaException.ensure(argsSet != 0);
			BasicFilterM result = new BasicFilterM(arg, op, args);
			return result;
		}

		public virtual BasicFilterField getArg()
		{
			BasicFilterField result = this.arg;
			return result;
		}

		public virtual FilterExprOpKindOption getOp()
		{
			FilterExprOpKindOption result = this.op;
			return result;
		}

		public virtual FilterExprOpArgs getArgs()
		{
			FilterExprOpArgs result = this.args;
			return result;
		}

		public virtual BasicFilterM setArg(BasicFilterField arg)
		{
			int num;
			if (arg == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			// op and args are carried over from this instance, so only arg differs in the result.
			BasicFilterM result = new BasicFilterM(arg, this.op, this.args);
			return result;
		}

		public virtual BasicFilterM setOp(FilterExprOpKindOption op)
		{
			int num;
			if (op == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			// arg and args are carried over; only the operator is replaced.
			BasicFilterM result = new BasicFilterM(this.arg, op, this.args);
			return result;
		}

		public virtual BasicFilterM setArgs(FilterExprOpArgs args)
		{
			int num;
			if (args == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			// arg and op are carried over; only the operand set is replaced.
			BasicFilterM result = new BasicFilterM(this.arg, this.op, args);
			return result;
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is BasicFilterM) || !eq((BasicFilterM)obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			bool flag = num != 0;
			return flag;
		}

		public virtual bool eq(BasicFilterM obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
					return result;
				}
				int num;
				// Short-circuits: once eqArg fails, eqOp and eqArgs are not called, so the
				// cheapest mismatch found first ends the comparison.
				if (!BasicFilterM.eqArg(this, obj) || !BasicFilterM.eqOp(this, obj) || !BasicFilterM.eqArgs(this, obj))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				bool flag = num != 0;
				result = flag;
			}
			return result;
		}

		private static bool eqArg(BasicFilterM o1, BasicFilterM o2)
		{
			BasicFilterField arg = o1.getArg();
			BasicFilterField arg2 = o2.getArg();
			int num;
			// Null on both sides counts as equal. create and the setters keep fields non-null, so
			// the comparison normally reaches arg.eq.
			if (arg == null)
			{
				if (arg2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else
			{
				if (arg2 == null || !arg.eq(arg2))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			bool flag = num != 0;
			return flag;
		}

		private static bool eqOp(BasicFilterM o1, BasicFilterM o2)
		{
			FilterExprOpKindOption op = o1.getOp();
			FilterExprOpKindOption op2 = o2.getOp();
			int num;
			if (op == null)
			{
				if (op2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else
			{
				if (op2 == null || !op.eq(op2))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			bool flag = num != 0;
			return flag;
		}

		private static bool eqArgs(BasicFilterM o1, BasicFilterM o2)
		{
			FilterExprOpArgs args = o1.getArgs();
			FilterExprOpArgs args2 = o2.getArgs();
			int num;
			if (args == null)
			{
				if (args2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else
			{
				if (args2 == null || !args.eq(args2))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			bool flag = num != 0;
			return flag;
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append("{");
			stringBuilder.Append("arg=");
			// StringBuilder.Append(object) writes each field through its ToString, giving
			// "{arg=..., op=..., args=...}".
			stringBuilder.Append(this.getArg());
			stringBuilder.Append(", ");
			stringBuilder.Append("op=");
			stringBuilder.Append(this.getOp());
			stringBuilder.Append(", ");
			stringBuilder.Append("args=");
			stringBuilder.Append(this.getArgs());
			stringBuilder.Append("}");
			string result = stringBuilder.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hashCode = TYPE_HASH;
				// Each field hash gets its own added offset before the XOR, so equal hashes in
				// different fields do not cancel out. The fields are read without null checks,
				// relying on the checks in create and the setters.
				hashCode ^= this.arg.GetHashCode() + 1227371270;
				hashCode ^= this.op.GetHashCode() + -1345880271;
				hashCode ^= this.args.GetHashCode() + -606196179;
				// A zero result is replaced with TYPE_HASH so the cache stays non-zero once
				// computed.
				this.hash = ((hashCode != 0) ? hashCode : TYPE_HASH);
			}
			int result = this.hash;
			return result;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
