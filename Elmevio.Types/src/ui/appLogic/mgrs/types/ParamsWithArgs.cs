/*
 * Bundles five values in an immutable object: an EntityParamChangesDict, an RSQueryArgs, a
 * ValueParamChangesDict, and two ArgNamesDict values named argsToUpdate and argsNotToUpdate.
 * create and the five set methods each reject null and build a new instance, so no field is ever
 * null. eq compares the five fields through their own eq methods, and GetHashCode caches an XOR
 * mix of their hashes.
 */
namespace elmevio.ui.appLogic.mgrs.types
{
    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParamsWithArgs : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the hash mix, and the fallback stored when the mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 913991305;
        /// <summary>
        /// Zero means the hash has not been computed yet.
        /// </summary>
        private int hash;
        private readonly elmevio.logic.intf.types.EntityParamChangesDict qparams;
        private readonly elmevio.odl.intf.types.query.RSQueryArgs args;
        private readonly elmevio.logic.intf.types.ValueParamChangesDict vparams;
        private readonly elmevio.logic.intf.types.ArgNamesDict argsToUpdate;
        private readonly elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate;
        /// <summary>
        /// Only reached through create and the set methods, which do the null checks. Every new
        /// instance starts with an empty hash cache.
        /// </summary>
        private ParamsWithArgs(elmevio.logic.intf.types.EntityParamChangesDict qparams, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.logic.intf.types.ValueParamChangesDict vparams, elmevio.logic.intf.types.ArgNamesDict argsToUpdate, elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate)
        {
            hash = 0;
            this.qparams = qparams;
            this.args = args;
            this.vparams = vparams;
            this.argsToUpdate = argsToUpdate;
            this.argsNotToUpdate = argsNotToUpdate;
        }

        /// <summary>
        /// Checks the five arguments in parameter order and only then builds the object, so a
        /// failed check never leaves a partly built instance.
        /// </summary>
        public static ParamsWithArgs create(elmevio.logic.intf.types.EntityParamChangesDict qparams, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.logic.intf.types.ValueParamChangesDict vparams, elmevio.logic.intf.types.ArgNamesDict argsToUpdate, elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate)
        {
            schema.runtime.err.SchemaException.ensure((qparams != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((args != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((vparams != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((argsToUpdate != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((argsNotToUpdate != null ? 1 : 0) != 0);
            // argsToUpdate and argsNotToUpdate share a type, so swapping them compiles but changes
            // what the object holds.
            ParamsWithArgs a = new ParamsWithArgs(qparams, args, vparams, argsToUpdate, argsNotToUpdate);
            return a;
        }

        /// <summary>
        /// The getters return the stored references; nothing is copied.
        /// </summary>
        public virtual elmevio.logic.intf.types.EntityParamChangesDict getQparams()
        {
            elmevio.logic.intf.types.EntityParamChangesDict a = qparams;
            return a;
        }

        public virtual elmevio.odl.intf.types.query.RSQueryArgs getArgs()
        {
            elmevio.odl.intf.types.query.RSQueryArgs a = args;
            return a;
        }

        public virtual elmevio.logic.intf.types.ValueParamChangesDict getVparams()
        {
            elmevio.logic.intf.types.ValueParamChangesDict a = vparams;
            return a;
        }

        public virtual elmevio.logic.intf.types.ArgNamesDict getArgsToUpdate()
        {
            elmevio.logic.intf.types.ArgNamesDict a = argsToUpdate;
            return a;
        }

        public virtual elmevio.logic.intf.types.ArgNamesDict getArgsNotToUpdate()
        {
            elmevio.logic.intf.types.ArgNamesDict a = argsNotToUpdate;
            return a;
        }

        /// <summary>
        /// Returns a new instance with qparams replaced and the other four fields kept. The
        /// receiver does not change.
        /// </summary>
        public virtual ParamsWithArgs setQparams(elmevio.logic.intf.types.EntityParamChangesDict qparams)
        {
            schema.runtime.err.SchemaException.ensure((qparams != null ? 1 : 0) != 0);
            ParamsWithArgs a = new ParamsWithArgs(qparams, args, vparams, argsToUpdate, argsNotToUpdate);
            return a;
        }

        public virtual ParamsWithArgs setArgs(elmevio.odl.intf.types.query.RSQueryArgs args)
        {
            schema.runtime.err.SchemaException.ensure((args != null ? 1 : 0) != 0);
            ParamsWithArgs a = new ParamsWithArgs(qparams, args, vparams, argsToUpdate, argsNotToUpdate);
            return a;
        }

        public virtual ParamsWithArgs setVparams(elmevio.logic.intf.types.ValueParamChangesDict vparams)
        {
            schema.runtime.err.SchemaException.ensure((vparams != null ? 1 : 0) != 0);
            ParamsWithArgs a = new ParamsWithArgs(qparams, args, vparams, argsToUpdate, argsNotToUpdate);
            return a;
        }

        /// <summary>
        /// Same pattern as the other set methods: a null check, then a fresh instance with an empty
        /// hash cache.
        /// </summary>
        public virtual ParamsWithArgs setArgsToUpdate(elmevio.logic.intf.types.ArgNamesDict argsToUpdate)
        {
            schema.runtime.err.SchemaException.ensure((argsToUpdate != null ? 1 : 0) != 0);
            ParamsWithArgs a = new ParamsWithArgs(qparams, args, vparams, argsToUpdate, argsNotToUpdate);
            return a;
        }

        public virtual ParamsWithArgs setArgsNotToUpdate(elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate)
        {
            schema.runtime.err.SchemaException.ensure((argsNotToUpdate != null ? 1 : 0) != 0);
            ParamsWithArgs a = new ParamsWithArgs(qparams, args, vparams, argsToUpdate, argsNotToUpdate);
            return a;
        }

        /// <summary>
        /// Returns false for null and for any object that is not a ParamsWithArgs; otherwise it
        /// defers to eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool a = ((obj is ParamsWithArgs) && eq((ParamsWithArgs)obj) ? 1 : 0) != 0;
            return a;
        }

        /// <summary>
        /// The same reference counts as equal without any field checks. Otherwise the five fields
        /// are compared in order, and the first mismatch ends the comparison.
        /// </summary>
        public virtual bool eq(ParamsWithArgs obj)
        {
            bool a;
            if (obj == null)
            {
                a = false;
            }
            else if (((object)this) == ((object)obj))
            {
                a = true;
            }
            else
            {
                bool b = ((eqQparams(this, obj) && eqArgs(this, obj)) && eqVparams(this, obj)) && eqArgsToUpdate(this, obj) && eqArgsNotToUpdate(this, obj);
                a = b;
            }

            return a;
        }

        /// <summary>
        /// Null on both sides counts as equal, and null on one side as unequal; otherwise the
        /// field's own eq decides. The four helpers below work the same way.
        /// </summary>
        private static bool eqQparams(ParamsWithArgs o1, ParamsWithArgs o2)
        {
            elmevio.logic.intf.types.EntityParamChangesDict a = o1.getQparams();
            elmevio.logic.intf.types.EntityParamChangesDict b = o2.getQparams();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        private static bool eqArgs(ParamsWithArgs o1, ParamsWithArgs o2)
        {
            elmevio.odl.intf.types.query.RSQueryArgs a = o1.getArgs();
            elmevio.odl.intf.types.query.RSQueryArgs b = o2.getArgs();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        private static bool eqVparams(ParamsWithArgs o1, ParamsWithArgs o2)
        {
            elmevio.logic.intf.types.ValueParamChangesDict a = o1.getVparams();
            elmevio.logic.intf.types.ValueParamChangesDict b = o2.getVparams();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        private static bool eqArgsToUpdate(ParamsWithArgs o1, ParamsWithArgs o2)
        {
            elmevio.logic.intf.types.ArgNamesDict a = o1.getArgsToUpdate();
            elmevio.logic.intf.types.ArgNamesDict b = o2.getArgsToUpdate();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        private static bool eqArgsNotToUpdate(ParamsWithArgs o1, ParamsWithArgs o2)
        {
            elmevio.logic.intf.types.ArgNamesDict a = o1.getArgsNotToUpdate();
            elmevio.logic.intf.types.ArgNamesDict b = o2.getArgsNotToUpdate();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        /// <summary>
        /// Output looks like {qparams=..., args=..., vparams=..., argsToUpdate=...,
        /// argsNotToUpdate=...}, with each value shown through its own ToString.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer builder = new java.lang.StringBuffer();
            builder.append("{");
            builder.append("qparams=");
            builder.append((object)getQparams());
            builder.append(", ");
            builder.append("args=");
            builder.append((object)getArgs());
            builder.append(", ");
            builder.append("vparams=");
            builder.append((object)getVparams());
            builder.append(", ");
            builder.append("argsToUpdate=");
            builder.append((object)getArgsToUpdate());
            builder.append(", ");
            builder.append("argsNotToUpdate=");
            builder.append((object)getArgsNotToUpdate());
            builder.append("}");
            string a = builder.ToString();
            return a;
        }

        public override int GetHashCode()
        {
            int a;
            // The mix is computed once. The fields cannot change, so the cached value stays
            // correct.
            if (hash == 0)
            {
                a = TYPE_HASH;
                // Each field hash is offset by its own constant before the XOR, so argsToUpdate
                // and argsNotToUpdate holding equal-hashing dictionaries do not cancel to zero.
                // GetHashCode is called directly on each field, relying on the non-null rule.
                a ^= qparams.GetHashCode() + -1895431705;
                a ^= args.GetHashCode() + -606196179;
                a ^= vparams.GetHashCode() + -1752880596;
                a ^= argsToUpdate.GetHashCode() + 385040497;
                a ^= argsNotToUpdate.GetHashCode() + 150438570;
                // Zero is swapped for TYPE_HASH so that a real result is never mistaken for the
                // empty cache.
                hash = (int)((a != 0 ? a : TYPE_HASH));
            }

            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this object, then returns a shallow copy that shares the five
        /// field references and the cached hash.
        /// </summary>
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
