using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.manip.impl.common.visitors
{
	/// <summary>
	/// Klasa pozwala na dodanie poziomu (przesuniecie wskazania zmiennych w dó³). Wymaga ze agregaty s¹ na tym samm
	/// poziomie.
	/// </summary>
	public class EnvRefFixer
	{
		private readonly int depthChange;

		private readonly int agrEnvSize;

		private bool ok;

		private readonly NewExprDict exprDict;

		private readonly ERSchema schemaOrNull;

		/// <summary>
		/// A negative aggregate environment size is rejected at construction.
		/// </summary>
		public EnvRefFixer(NewExprDict exprDict, ERSchema schemaOrNull, int depthChange, int agrEnvSize)
		{
			this.exprDict = exprDict;
			this.schemaOrNull = schemaOrNull;
			this.depthChange = depthChange;
			this.agrEnvSize = agrEnvSize;
			if(agrEnvSize < 0)
			{
				throw ManipErrors.wrongData();
			}
			ok = true;
		}

		/// <summary>
		/// Funkcja zwraca zmodyfikowan¹ wartoœæ lokaln¹, je¿eli zapytanie by³o popawne, w przeciwnym wypadku NULL
		/// </summary>
		/// <param name="expr">wartoœæ lokalna</param>
		/// <param name="env">Œrodowisko w jakin wartoœæ lokalna jest uruchamiana</param>
		/// <returns>NULL je¿eli zapytanie nie by³o prawid³owe</returns>
		public virtual ValueExpr tryFix(ValueExpr expr, DataEnv env)
		{
			ok = true;
			expr = fix(expr, env);
			if(ok)	
			{
				return expr;
			}
			else
			{
				return null;
			}
		}

		private ValueExpr fix(ValueExpr expr, DataEnv env)
		{
			EnvRefFixVisitor visitor = new EnvRefFixVisitor(depthChange, agrEnvSize);
			VarRefWalker walker = new VarRefWalker(exprDict, visitor, schemaOrNull, false, false);

			ValueExpr ret = walker.walk(expr, env);
			// Combined with &= so a failure stays until the public method returns null.
			ok &= visitor.getResult();
			return ret;
		}

		public virtual ForExpr tryFixForExpr(ForExpr expr, DataEnv env, EnvIdent ident)
		{
			ok = true;
			ForExpr ret = fixForExpr(expr, env, ident);
			if(ok)
			{
				return ret;
			}
			else
			{
				return null;
			}
		}

		private ForExpr fixForExpr(ForExpr expr, DataEnv env, EnvIdent ident)
		{
			EnvRefFixVisitor visitor = new EnvRefFixVisitor(depthChange, agrEnvSize);
			// Differs from fix only in the first walker flag, which is set for for-expressions.
			VarRefWalker walker = new VarRefWalker(exprDict, visitor, schemaOrNull, true, false);

			ForExpr ret = walker.walk(expr, env, ident);
			ok &= visitor.getResult();
			return ret;
		}
	}
}
