/*
 * Holds an undo queue and a report state as an immutable pair, both of which must be non-null when
 * created through create or the setters. Each setter returns a new instance with one field
 * replaced and leaves the receiver unchanged. Equality compares both fields through their own eq
 * methods. The hash code is computed on first use and cached, with zero reserved to mean "not yet
 * computed".
 */
using System;
namespace elmevio.logic.types
{
    public class SimpleELState : schema.runtime.datatypes.ImmObject
    {
        private static readonly int TYPE_HASH = 320155160;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so the
        /// cache is filled at most once per instance.
        /// </summary>
        private int hash = 0;
        private readonly elmevio.logic.intf.types.UndoQueue undo;
        private readonly elmevio.logic.intf.types.ReportState state;

        /// <summary>
        /// Performs no checks, so create and the two setters carry the non-null checks for every
        /// instance they build.
        /// </summary>
        private SimpleELState(elmevio.logic.intf.types.UndoQueue undo,
            elmevio.logic.intf.types.ReportState state)
        {
            this.undo = undo;
            this.state = state;
        }

        public static SimpleELState create(elmevio.logic.intf.types.UndoQueue undo,
            elmevio.logic.intf.types.ReportState state)
        {
            schema.runtime.err.SchemaException.ensure(undo != null);
            schema.runtime.err.SchemaException.ensure(state != null);
            SimpleELState result = new SimpleELState(undo, state);
            return result;
        }

        public virtual elmevio.logic.intf.types.UndoQueue getUndo()
        {
            elmevio.logic.intf.types.UndoQueue result;
            result = undo;
            return result;
        }

        public virtual elmevio.logic.intf.types.ReportState getState()
        {
            elmevio.logic.intf.types.ReportState result;
            result = state;
            return result;
        }

        /// <summary>
        /// Builds a new instance that keeps the current state and swaps in the given queue, leaving
        /// this instance untouched.
        /// </summary>
        public virtual SimpleELState setUndo(elmevio.logic.intf.types.UndoQueue undo)
        {
            schema.runtime.err.SchemaException.ensure(undo != null);
            SimpleELState result = new SimpleELState(undo, state);
            return result;
        }

        public virtual SimpleELState setState(elmevio.logic.intf.types.ReportState state)
        {
            schema.runtime.err.SchemaException.ensure(state != null);
            SimpleELState result = new SimpleELState(undo, state);
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            bool result;
            // Any object that casts to SimpleELState, including a subclass, goes on to eq; null
            // and other types give false.
            result = ((obj as SimpleELState) != null && eq((SimpleELState) obj));
            return result;
        }

        public virtual bool eq(SimpleELState obj)
        {
            bool result;

            if (obj == null)
            {
                result = false;
            }
            else if ((object)this == (object)obj)
            {
                result = true;
            }
            else
            {
                result = (eqUndo(this, obj) && eqState(this, obj));
            }
            return result;
        }

        private static bool eqUndo(SimpleELState o1, SimpleELState o2)
        {
            elmevio.logic.intf.types.UndoQueue v1 = o1.getUndo();
            elmevio.logic.intf.types.UndoQueue v2 = o2.getUndo();
            bool result;

            // Two null values count as equal and one null as unequal, so v1.eq is only called when
            // both are present.
            if (v1 == null)
            {
                result = (v2 == null);
            }
            else if (v2 == null)
            {
                result = false;
            }
            else
            {
                result = v1.eq(v2);
            }
            return result;
        }

        private static bool eqState(SimpleELState o1, SimpleELState o2)
        {
            elmevio.logic.intf.types.ReportState v1 = o1.getState();
            elmevio.logic.intf.types.ReportState v2 = o2.getState();
            bool result;

            if (v1 == null)
            {
                result = (v2 == null);
            }
            else if (v2 == null)
            {
                result = false;
            }
            else
            {
                result = v1.eq(v2);
            }
            return result;
        }

        public override System.String ToString()
        {
            // Produces text of the form {undo=<queue>, state=<state>}, using each field's own
            // string form.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("undo=");
            sb.append((object)getUndo());
            sb.append(", ");
            sb.append("state=");
            sb.append((object)getState());
            sb.append("}");
            System.String result;
            result = sb.ToString();
            return result;
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Addition binds tighter than XOR, so this is h ^ (undo.GetHashCode() + constant),
                // and the sum wraps on overflow; for example, a queue hash of 605604300 makes the
                // sum 0 and leaves h unchanged.
                h = h ^ undo.GetHashCode() + -605604300;
                h = h ^ state.GetHashCode() + -1595535039;
                // A combined value of 0 is replaced by TYPE_HASH so that the cache check above
                // still sees it as filled.
                hash = (h != 0)?(h):(TYPE_HASH);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The clone is shallow: it shares the same queue and state references and copies the
            // cached hash.
            return base.MemberwiseClone();
        }
    }
}
