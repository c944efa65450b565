/*
 * Represents a tagged union with three cases: a ReportCmd payload as variant 0, an undo string as
 * variant 1, or a redo string as variant 2. The private constructor is reached only through the
 * three create factories, which fix the variant number. The constructor itself requires a non-null
 * payload. Callers test the case with isReportCmd, isUndo or isRedo before calling the matching as
 * method, whose ensure check fails when asked for the wrong case. Equality, hashing and ToString
 * all branch on the variant field.
 */
using java.lang;
namespace elmevio.logic.intf.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using elmevio.logic.intf.types;
    using elmevio.reportschema.selAndPtrs;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    /// <summary>Type RemoteCmd represents immutable objects.</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RemoteCmd : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1010498828;

        /// <summary>
        /// Cached hash code; 0 marks it as not yet computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// Case tag set by the factories: 0 for a report command, 1 for undo, 2 for redo. The as
        /// methods choose their cast based on it.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload whose runtime type follows the variant: ReportCmd for 0, and String for 1 and 2.
        /// </summary>
        private readonly System.Object value;

        private RemoteCmd(int variant, System.Object value)
        {
            this.hash = 0;
            // The null check sits in the constructor rather than in each factory, so all three
            // factories share the non-null rule.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RemoteCmd createReportCmd(ReportCmd value)
        {
            RemoteCmd instance = new RemoteCmd(0, value);
            return instance;
        }

        public static RemoteCmd createUndo(System.String value)
        {
            RemoteCmd instance = new RemoteCmd(1, value);
            return instance;
        }

        public static RemoteCmd createRedo(System.String value)
        {
            RemoteCmd instance = new RemoteCmd(2, value);
            return instance;
        }

        public virtual bool isReportCmd()
        {
            bool result = (this.variant == 0);
            return result;
        }

        /// <summary>
        /// The ensure guard stops a string payload from being cast to ReportCmd when the variant is
        /// not 0.
        /// </summary>
        public virtual ReportCmd asReportCmd()
        {
            SchemaException.ensure(this.isReportCmd());
            ReportCmd result = (ReportCmd)this.value;
            return result;
        }

        public virtual bool isUndo()
        {
            bool result = (this.variant == 1);
            return result;
        }

        /// <summary>
        /// The guard ties the String cast to variant 1. A redo command holds a string too, but it
        /// is still rejected here.
        /// </summary>
        public virtual System.String asUndo()
        {
            SchemaException.ensure(this.isUndo());
            System.String result = (System.String)this.value;
            return result;
        }

        public virtual bool isRedo()
        {
            bool result = (this.variant == 2);
            return result;
        }

        public virtual System.String asRedo()
        {
            SchemaException.ensure(this.isRedo());
            System.String result = (System.String)this.value;
            return result;
        }

        public virtual void match()
        {
            if (isReportCmd())
            {
            }
            else if (isUndo())
            {
            }
            else if (isRedo())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (isReportCmd())
            {
                this.asReportCmd();
            }
            else if (isUndo())
            {
                this.asUndo();
            }
            else if (isRedo())
            {
                this.asRedo();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Wraps the payload's own text in the case name. For example, createUndo("x") gives
        /// undo(x). The factories only produce variants 0 to 2, so the final else is not reached
        /// for instances built through them.
        /// </summary>
        public override System.String ToString()
        {
            System.String result;
            if (isReportCmd())
            {
                result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("reportCmd(").Append(asReportCmd()).ToString()).Append(")").ToString();
            }
            else if (isUndo())
            {
                result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("undo(").Append(asUndo()).ToString()).Append(")").ToString();
            }
            else if (isRedo())
            {
                result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("redo(").Append(asRedo()).ToString()).Append(")").ToString();
            }
            else
            {
                throw SchemaException.err();
            }
            return result;
        }

        /// <summary>
        /// The variants must match first, so an undo and a redo carrying the same string are
        /// unequal. Payloads are then compared with their Equals.
        /// </summary>
        public virtual bool eq(RemoteCmd obj)
        {
            bool result = obj != null && (this == obj || (this.variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))));
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            return (obj is RemoteCmd && this.eq((RemoteCmd)obj));
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Seeds the hash from the variant so the cases differ even when their payloads are
                // equal. Variant 0 gives 0*(0-79)+0x641 = 1601, variant 1 gives 1*(1-79)+1601 =
                // 1523, and variant 2 gives 2*(2-79)+1601 = 1447.
                int hashTemp = variant * (variant - 79) + 0x641;
                if (value != null)
                {
                    int vhc = value.GetHashCode();
                    // String payloads are hashed with StringImpl.hashCode. Other payloads use the
                    // GetHashCode value taken on the line above.
                    hashTemp ^= value is System.String ? StringImpl.hashCode((System.String)value) : vhc;
                }
                else
                {
                    hashTemp ^= TYPE_HASH;
                }
                // A zero result is replaced by TYPE_HASH, since 0 would make the cache look empty.
                this.hash = hashTemp == 0 ? TYPE_HASH : hashTemp;
            }
            int result = this.hash;
            return result;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(0x408004)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }
    }
}
