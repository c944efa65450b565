/*
 * Exposes bidirectional text helpers as static methods for layout code. getLevels runs the
 * reference bidi algorithm, turning a binary of per-character bidi types and a paragraph embedding
 * level into a binary of resolved levels. It passes a single-entry array holding the input length,
 * so the whole input is resolved as one span. Ordering, direction by level and per-character type
 * lookup delegate to TextDirector and the character type evaluator. getBType returns a fixed code,
 * and isRightToLeft tests a type code against a fixed set.
 */
namespace elmevio.sybelia.layout.bidi{
	
	using elmevio.sybelia.sybelia_doc;
	using elmevio.sybelia.layout.types;
	using schema.runtime.datatypes;
	using elmevio.reportschema.document;
	using java.lang;
	
	public class BidiIntf
	{
		
		
		
		
        public static SchemaBinary getLevels(sbyte parEmbeddingLevel, SchemaBinary bidiTypes)
        {
            sbyte[] arg = bidiTypes.get();
            BidiReference res = new BidiReference(arg, parEmbeddingLevel);

            int numberOfGroups = 1;
            int[] numberOfLevelRuns = new int[numberOfGroups];
            numberOfLevelRuns[0] = arg.Length;
            sbyte[] levels = res.getLevels(numberOfLevelRuns);
            SchemaBinary result = SchemaBinary.create(levels);
            return result;
        }

		public static Tokens order(TokensWithLevel tokensWithLevel, RSDirection parDir)
		{
			Tokens ord=TextDirector.order(tokensWithLevel,parDir);
			return ord;
		}

		public static RSDirection getCharsDir(sbyte level)
		{
			RSDirection dir=TextDirector.getCharsDir(level);
			return dir;
		}

		public static sbyte getUnicodeBidiType(char arg)
		{
			sbyte type=UnicodeBidiCharTypeEvaluator.getUnicodeBidiType(arg);
			return type;
		}

		public static sbyte getBType()
		{
			const sbyte BTYPE=15;
			return BTYPE;
		}

		public static bool isRightToLeft(sbyte b)
		{
			sbyte val=b;
			bool res;
            // True for exactly the codes 3, 4, 5 and 6; any other value gives false.
            if (val == 4 || val == 3 || val == 5 || val == 6)
            {
				res=true;
            }
			else
			{
				res=false;
			}
			return res;
		}
		
		public  BidiIntf()
		{}
		
		public virtual  object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this); object a = base.MemberwiseClone(); return a;
		}
		public override  string ToString()
		{
			string a = com.ms.vjsharp.lang.ObjectImpl.jloToString(this); return a;
		}
	}
}
