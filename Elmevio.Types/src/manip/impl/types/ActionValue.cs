/*
 * Holds an immutable record of eight values, three bools and five ints. It is built only through
 * create and changed only through the set methods, each of which returns a new ActionValue and
 * leaves the receiver as it was. Equality compares all eight fields in declaration order, and the
 * hash code mixes the same eight fields, so values that are eq also hash alike. The hash is
 * computed the first time GetHashCode is called and cached in the one field that is not readonly.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
namespace elmevio.manip.impl.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ActionValue : ImmObject
    {
        /// <summary>
        /// Seed for the hash code. It is also stored in place of a computed hash that comes out as
        /// exactly zero, so that zero can keep meaning not yet computed.
        /// </summary>
        private const int TYPE_HASH = -1052230469;
        
        /// <summary>
        /// Cache for GetHashCode, where zero means not computed yet. It is the only mutable field,
        /// and equality ignores it.
        /// </summary>
        private int hash;

        private readonly bool elemKindMatch;
        
        private readonly int elemKindMatchExt;
        
        private readonly bool elemTypeMatch;
        
        private readonly int cutPathMatch;
        
        private readonly int rootPathMatch;
        
        private readonly bool identMatch;
        
        private readonly int stackDepth;
        
        private readonly int pathLength;

        /// <summary>
        /// Private, so instances come only from create and the set methods. The arguments are
        /// stored unchanged and the instance starts with an empty hash cache.
        /// </summary>
        private ActionValue(bool elemKindMatch, int elemKindMatchExt, bool elemTypeMatch, int cutPathMatch, int rootPathMatch, bool identMatch, int stackDepth, int pathLength) : base()
        {
            hash = 0;
            this.elemKindMatch = elemKindMatch;
            this.elemKindMatchExt = elemKindMatchExt;
            this.elemTypeMatch = elemTypeMatch;
            this.cutPathMatch = cutPathMatch;
            this.rootPathMatch = rootPathMatch;
            this.identMatch = identMatch;
            this.stackDepth = stackDepth;
            this.pathLength = pathLength;
        }
        
        /// <summary>
        /// Arguments go to the constructor in declared order. Five of them are ints, so swapping
        /// two of them would still compile; this call and its callers must keep the same order.
        /// </summary>
        public static ActionValue create(bool elemKindMatch, int elemKindMatchExt, bool elemTypeMatch, int cutPathMatch, int rootPathMatch, bool identMatch, int stackDepth, int pathLength)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            ActionValue result = new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
            return result;
        }

        public virtual bool getElemKindMatch()
        {
            bool result = elemKindMatch;
            return result;
        }
        
        public virtual int getElemKindMatchExt()
        {
            int result = elemKindMatchExt;
            return result;
        }
        
        public virtual bool getElemTypeMatch()
        {
            bool result = elemTypeMatch;
            return result;
        }
        
        public virtual int getCutPathMatch()
        {
            int result = cutPathMatch;
            return result;
        }
        
        public virtual int getRootPathMatch()
        {
            int result = rootPathMatch;
            return result;
        }
        
        public virtual bool getIdentMatch()
        {
            bool result = identMatch;
            return result;
        }
        
        public virtual int getStackDepth()
        {
            int result = stackDepth;
            return result;
        }
        
        public virtual int getPathLength()
        {
            int result = pathLength;
            return result;
        }
        
        /// <summary>
        /// Like every set method below, this builds a fresh instance that copies the seven other
        /// fields from this one and takes the new value for one field. The new instance starts with
        /// its own empty hash cache.
        /// </summary>
        public virtual ActionValue setElemKindMatch(bool elemKindMatch)
        {
            schema.runtime.err.SchemaException.ensure(true);
            ActionValue result = new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
            return result;
        }

        public virtual ActionValue setElemKindMatchExt(int elemKindMatchExt)
        {
            schema.runtime.err.SchemaException.ensure(true);
            ActionValue result = new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
            return result;
        }

        
        public virtual ActionValue setElemTypeMatch(bool elemTypeMatch)
        {
            schema.runtime.err.SchemaException.ensure(true);
            ActionValue result = new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
            return result;
        }
        
        public virtual ActionValue setCutPathMatch(int cutPathMatch)
        {
            schema.runtime.err.SchemaException.ensure(true);
            ActionValue result = new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
            return result;
        }
        
        public virtual ActionValue setRootPathMatch(int rootPathMatch)
        {
            schema.runtime.err.SchemaException.ensure(true);
            ActionValue result = new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
            return result;
        }
        
        public virtual ActionValue setIdentMatch(bool identMatch)
        {
            schema.runtime.err.SchemaException.ensure(true);
            ActionValue result = new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
            return result;
        }

        public virtual ActionValue setStackDepth(int stackDepth)
        {
            schema.runtime.err.SchemaException.ensure(true);
            ActionValue result = new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
            return result;
        }
        
        public virtual ActionValue setPathLength(int pathLength)
        {
            schema.runtime.err.SchemaException.ensure(true);
            ActionValue result = new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
            return result;
        }
        
        /// <summary>
        /// Anything that is not an ActionValue, null included, gives false before eq is reached,
        /// because the is test fails on null.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = obj is ActionValue && eq((ActionValue)obj);
            return result;
        }
        
        /// <summary>
        /// Returns false for null and true at once for the same reference. Otherwise it compares
        /// the eight fields in declaration order and stops at the first mismatch.
        /// </summary>
        public virtual bool eq(ActionValue obj)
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
                }
                else
                {
                    // Each helper reads its field through the virtual getter on both objects, so a
                    // subclass that overrides a getter changes what equality sees. GetHashCode, by
                    // contrast, reads the fields directly.
                    bool equal = eqElemKindMatch(this, obj) && eqElemKindMatchExt(this, obj) && eqElemTypeMatch(this, obj) && eqCutPathMatch(this, obj) && eqRootPathMatch(this, obj) && eqIdentMatch(this, obj) && eqStackDepth(this, obj) && eqPathLength(this, obj);
                    result = equal;
                }
            }

            return result;
        }

        /// <summary>
        /// Plain value comparison of the two getter results; the seven other eq helpers follow the
        /// same pattern for their own field.
        /// </summary>
        private static bool eqElemKindMatch(ActionValue o1, ActionValue o2)
        {
            bool o1ElemKindMatch = o1.getElemKindMatch();
            bool o2ElemKindMatch = o2.getElemKindMatch();
            bool result = (o1ElemKindMatch == o2ElemKindMatch);
            return result;
        }
        
        private static bool eqElemKindMatchExt(ActionValue o1, ActionValue o2)
        {
            int o1ElemKindMatchExt = o1.getElemKindMatchExt();
            int o2ElemKindMatchExt = o2.getElemKindMatchExt();
            bool result = (o1ElemKindMatchExt == o2ElemKindMatchExt);
            return result;
        }
        
        private static bool eqElemTypeMatch(ActionValue o1, ActionValue o2)
        {
            bool o1ElemTypeMatch = o1.getElemTypeMatch();
            bool o2ElemTypeMatch = o2.getElemTypeMatch();
            bool result = (o1ElemTypeMatch == o2ElemTypeMatch);
            return result;
        }
        
        private static bool eqCutPathMatch(ActionValue o1, ActionValue o2)
        {
            int o1CutPathMatch = o1.getCutPathMatch();
            int o2CutPathMatch = o2.getCutPathMatch();
            bool result = (o1CutPathMatch == o2CutPathMatch);
            return result;
        }
        
        private static bool eqRootPathMatch(ActionValue o1, ActionValue o2)
        {
            int o1RootPathMatch = o1.getRootPathMatch();
            int o2RootPathMatch = o2.getRootPathMatch();
            bool result = (o1RootPathMatch == o2RootPathMatch);
            return result;
        }

        private static bool eqIdentMatch(ActionValue o1, ActionValue o2)
        {
            bool o1IdentMatch = o1.getIdentMatch();
            bool o2IdentMatch = o2.getIdentMatch();
            bool result = (o1IdentMatch == o2IdentMatch);
            return result;
        }

        private static bool eqStackDepth(ActionValue o1, ActionValue o2)
        {
            int o1StackDepth = o1.getStackDepth();
            int o2StackDepth = o2.getStackDepth();
            bool result = (o1StackDepth == o2StackDepth);
            return result;
        }

        private static bool eqPathLength(ActionValue o1, ActionValue o2)
        {
            int o1PathLength = o1.getPathLength();
            int o2PathLength = o2.getPathLength();
            bool result = (o1PathLength == o2PathLength);
            return result;
        }

        /// <summary>
        /// Builds text such as {elemKindMatch=true, elemKindMatchExt=3, ..., pathLength=5}, listing
        /// the getter values in declaration order and separated by commas.
        /// </summary>
        public override string ToString()
        {
            StringBuffer ret = new StringBuffer();
            ret.append("{");
            ret.append("elemKindMatch=");
            ret.append(getElemKindMatch());
            ret.append(", ");
            ret.append("elemKindMatchExt=");
            ret.append(getElemKindMatchExt());
            ret.append(", ");
            ret.append("elemTypeMatch=");
            ret.append(getElemTypeMatch());
            ret.append(", ");
            ret.append("cutPathMatch=");
            ret.append(getCutPathMatch());
            ret.append(", ");
            ret.append("rootPathMatch=");
            ret.append(getRootPathMatch());
            ret.append(", ");
            ret.append("identMatch=");
            ret.append(getIdentMatch());
            ret.append(", ");
            ret.append("stackDepth=");
            ret.append(getStackDepth());
            ret.append(", ");
            ret.append("pathLength=");
            ret.append(getPathLength());
            ret.append("}");
            return ret.ToString();
        }
        
        /// <summary>
        /// Computes the hash once; every later call returns the cached value without touching the
        /// fields.
        /// </summary>
        public override int GetHashCode()
        {
            int h;
            // The cache test uses zero, which is why a computed zero is replaced at the end.
            if (hash == 0)
            {
                h = TYPE_HASH;
                // Each bool picks one of two constants that are bitwise complements of each other,
                // here 555512717 and -555512718, so flipping the flag flips every bit of its
                // contribution. The other two bool lines use the same kind of pair.
                h ^= !elemKindMatch ? 555512717 : -555512718;
                // Each int is offset by its own constant before the XOR. For example,
                // elemKindMatchExt = 0 contributes -770320305 and elemKindMatchExt = 1 contributes
                // -770320304.
                h ^= elemKindMatchExt + -770320305;
                h ^= !elemTypeMatch ? 18902899 : -18902900;
                h ^= cutPathMatch + 1959815630;
                h ^= rootPathMatch + 2081844878;
                h ^= !identMatch ? -556080902 : 556080901;
                h ^= stackDepth + -83325333;
                h ^= pathLength + -1472447301;
                // If the XOR of all eight terms is exactly zero, TYPE_HASH is stored instead, so
                // the cache never holds zero and later calls do not recompute.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone on this first, then returns the shallow copy made by
        /// base.MemberwiseClone. The copy holds the same field values as this instance, including
        /// any cached hash.
        /// </summary>
        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
