/*
 * An immutable list of UFNameableElem values, built the same way as the other list types here.
 * Each change produces a new UFNameableElems around the ObjectArray that the matching array
 * operation returns, and the receiver stays as it was. Equality and hashing rest entirely on the
 * backing array. Only add, put and insert take new elements, each checked for null, so every
 * stored object is a UFNameableElem.
 */
#pragma warning disable 108
namespace elmevio.ui.appLogic.ufscomp.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFNameableElems : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared starting value over ObjectArray.ZERO. Since no method changes it, every list can
        /// grow from it.
        /// </summary>
        public static readonly elmevio.ui.appLogic.ufscomp.types.UFNameableElems EMPTY = new elmevio.ui.appLogic.ufscomp.types.UFNameableElems();
        
        /// <summary>
        /// Backing storage. It is never reassigned, so an instance never changes after
        /// construction.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private UFNameableElems(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public UFNameableElems() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// Delegates to ObjectArray.Equals. obj must be non-null, because its arr field is read
        /// without a check.
        /// </summary>
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.UFNameableElems obj)
        {
            bool result;
            result = (this.arr.Equals(obj.arr));
            return result;
        }
        
        public override bool Equals(object obj)
        {
            bool result;
            result = (((obj is elmevio.ui.appLogic.ufscomp.types.UFNameableElems)) && (this.eq(((elmevio.ui.appLogic.ufscomp.types.UFNameableElems)(obj)))));
            return result;
        }
        
        public virtual int size()
        {
            return this.arr.size();
        }
        
        /// <summary>
        /// A null element is refused through SchemaException.ensure before the array is touched.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFNameableElems add(elmevio.ui.appLogic.ufscomp.types.UFNameableElem elem)
        {
            schema.runtime.err.SchemaException.ensure((elem != null));
            elmevio.ui.appLogic.ufscomp.types.UFNameableElems result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFNameableElems(this.arr.add(elem));
            return result;
        }
        
        /// <summary>
        /// Replaces position i in the returned list. The element must be non-null, and the valid
        /// index range is set by ObjectArray.put.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFNameableElems put(int i, elmevio.ui.appLogic.ufscomp.types.UFNameableElem elem)
        {
            schema.runtime.err.SchemaException.ensure((elem != null));
            elmevio.ui.appLogic.ufscomp.types.UFNameableElems result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFNameableElems(this.arr.put(i, elem));
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.UFNameableElems insert(int pos, elmevio.ui.appLogic.ufscomp.types.UFNameableElem elem)
        {
            schema.runtime.err.SchemaException.ensure((elem != null));
            elmevio.ui.appLogic.ufscomp.types.UFNameableElems result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFNameableElems(this.arr.insert(pos, elem));
            return result;
        }
        
        /// <summary>
        /// Removes by index, with bounds handled by ObjectArray.remove, and wraps the result in a
        /// new list.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFNameableElems remove(int index)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameableElems result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFNameableElems(this.arr.remove(index));
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.UFNameableElems move(int oldpos, int newpos)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameableElems result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFNameableElems(this.arr.move(oldpos, newpos));
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.UFNameableElems concat(elmevio.ui.appLogic.ufscomp.types.UFNameableElems obj)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameableElems result;
            result = this;
            // Adds obj's elements one by one through add, so each element passes the null check.
            // An empty obj returns this same instance, and a null obj fails at obj.size().
            // Example: [x].concat([y, z]) runs two adds and yields [x, y, z].
            for (int i = 0; (i < obj.size()); (i)++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.UFNameableElem get(int ix)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameableElem result;
            // The cast is safe for anything placed through the typed add, put or insert.
            result = (elmevio.ui.appLogic.ufscomp.types.UFNameableElem)(this.arr.get(ix));
            return result;
        }
        
        public virtual int find(elmevio.ui.appLogic.ufscomp.types.UFNameableElem elem)
        {
            int result;
            // The search rule and the value returned for a missing element are those of
            // ObjectArray.find.
            result = this.arr.find(elem);
            return result;
        }
        
        public override string ToString()
        {
            string result;
            java.lang.StringBuffer buf;
            buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; (i < this.size()); (i)++)
            {
                buf.append(this.get(i));
                // Puts no comma after the last element, so one element prints as [e] and none as
                // [].
                if ((i < (this.size() - 1)))
                {
                    buf.append(", ");
                }
            }
            buf.append("]");
            result = buf.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            int result;
            // Uses the array's hash so that it agrees with eq. Unlike the element types, it is not
            // cached.
            result = this.arr.GetHashCode();
            return result;
        }
        
        /// <summary>
        /// Hides object.MemberwiseClone, which is why warning 108 is disabled. It returns a shallow
        /// copy that shares arr with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result;
            result = base.MemberwiseClone();
            return result;
        }
    }
}
