/*
 * Represents an optional ParamsWithArgs as a tagged value: variant 0 holds a non-null
 * ParamsWithArgs, and variant 1 holds nothing. The none case is a single shared instance returned
 * by createNone, while createValue and mkValue build a new value case on each call. Callers test
 * isValue or isNone before calling asValue, which checks the tag itself. eq and GetHashCode work
 * on the tag together with the held value.
 */
namespace elmevio.ui.appLogic.mgrs.types
{
    using System;
    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParamsWithArgsOption : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1963257762;
        private int hash;
        /// <summary>
        /// Shared none instance, so every createNone call returns the same reference.
        /// </summary>
        private static readonly ParamsWithArgsOption CONST_NONE = new ParamsWithArgsOption(1);

        /// <summary>
        /// 0 for the value case and 1 for none; isValue and isNone test these numbers.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        private ParamsWithArgsOption(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Rejects a null value, so createValue(null) fails here rather than producing a value case
        /// with nothing inside.
        /// </summary>
        private ParamsWithArgsOption(int variant, object value)
        {
            hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null ? 1 : 0) != 0);
            this.variant = variant;
            this.value = value;
        }

        public static ParamsWithArgsOption createValue(ParamsWithArgs value)
        {
            ParamsWithArgsOption a = new ParamsWithArgsOption(0, value);
            return a;
        }

        public static ParamsWithArgsOption createNone()
        {
            ParamsWithArgsOption a = CONST_NONE;
            return a;
        }

        /// <summary>
        /// Builds the ParamsWithArgs through its create method, so the null checks on all five
        /// parts apply before wrapping.
        /// </summary>
        public static ParamsWithArgsOption mkValue(elmevio.logic.intf.types.EntityParamChangesDict qparams, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.logic.intf.types.ValueParamChangesDict vparams, elmevio.logic.intf.types.ArgNamesDict argsToUpdate, elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate)
        {
            ParamsWithArgsOption a = createValue(ParamsWithArgs.create(qparams, args, vparams, argsToUpdate, argsNotToUpdate));
            return a;
        }

        public virtual bool isValue()
        {
            bool a = ((variant == 0 ? 1 : 0) != 0);
            return a;
        }

        /// <summary>
        /// Checks the tag first, so calling this on the none instance fails instead of returning
        /// null.
        /// </summary>
        public virtual ParamsWithArgs asValue()
        {
            schema.runtime.err.SchemaException.ensure(isValue());
            ParamsWithArgs a = (ParamsWithArgs)value;
            return a;
        }

        public virtual bool isNone()
        {
            bool a = ((variant == 1 ? 1 : 0) != 0);
            return a;
        }

        /// <summary>
        /// Does nothing for either known variant and throws through ocean.common.Err.errM for any
        /// other tag value.
        /// </summary>
        public virtual void match()
        {
            if (isValue())
            {
            }
            else
            {

                if (isNone())
                {
                }
                else
                {
                    throw ocean.common.Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Like match, but in the value case it also runs asValue, which repeats the tag check.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isValue())
            {
                asValue();
            }
            else
            {

                if (isNone())
                {
                }
                else
                {
                    throw ocean.common.Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Gives value(...) with the held ParamsWithArgs text inside, or none.
        /// </summary>
        public override string ToString()
        {
            string a;
            if (isValue())
            {
                a = "value(" + asValue() + ")";
            }
            else
            {
                if (isNone())
                {
                    a = "none";
                }
                else
                {
                    throw schema.runtime.err.SchemaException.err();
                }
            }

            return a;
        }

        public virtual bool eq(ParamsWithArgsOption obj)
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
                // Equal when the tags match and the held values are equal by Equals. Two none
                // instances both hold null, so they compare equal on the tag alone.
                bool b = ((!(variant != obj.variant))
                            && ((value == null) ? (obj.value == null) :
                                (!(obj.value == null)
                                    && value.Equals(obj.value)))) ? true : false;
                a = b;
            }

            return a;
        }

        public override bool Equals(object obj)
        {
            bool a = ((obj is ParamsWithArgsOption) && eq((ParamsWithArgsOption)obj) ? 1 : 0) != 0;
            return a;
        }

        public override int GetHashCode()
        {
            int a;
            if (hash == 0)
            {
                // The starting value depends on the tag: variant 0 gives 0*(0-79)+1601 = 1601, and
                // variant 1 gives 1*(1-79)+1601 = 1523.
                a = (variant * (variant - 79)) + 1601;
                if (value != null)
                {
                    int plus = a;
                    object o = value;
                    // Strings are hashed through StringImpl.hashCode. Any other value, such as a
                    // ParamsWithArgs, uses its own GetHashCode.
                    a = (int)((plus ^ ((o is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : o.GetHashCode()))));
                }
                else
                {
                    // The none case has no value, so the starting value is mixed with TYPE_HASH
                    // instead: 1523 ^ TYPE_HASH.
                    a = (int)((a ^ TYPE_HASH));
                }

                // As in ParamsWithArgs, zero is replaced by TYPE_HASH so the cache never looks
                // empty after it has been computed.
                hash = (int)((a != 0 ? a : TYPE_HASH));
            }

            return hash;
        }
        /// <summary>
        /// Calls ObjectImpl.clone, then returns a shallow copy. Copying the shared none instance
        /// yields a second none object that still compares equal by tag.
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
