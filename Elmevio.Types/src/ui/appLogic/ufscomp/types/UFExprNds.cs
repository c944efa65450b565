/*
 * An immutable list of UFExprNd values. Every changing method (add, put, insert, remove, move,
 * concat) leaves the receiver as it is and returns a new UFExprNds that wraps whatever the
 * matching ObjectArray operation returns. Reads, equality and hashing are passed on to the wrapped
 * ObjectArray, so two lists are equal exactly when their arrays are. Elements can enter only
 * through the typed add, put and insert, and each of these requires a non-null element, which is
 * why get can cast stored objects back to UFExprNd.
 */
#pragma warning disable 108
namespace elmevio.ui.appLogic.ufscomp.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFExprNds : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared starting value, built by the public constructor over ObjectArray.ZERO. No method
        /// changes it, so callers can safely grow new lists from it with add.
        /// </summary>
        public static readonly elmevio.ui.appLogic.ufscomp.types.UFExprNds EMPTY = new elmevio.ui.appLogic.ufscomp.types.UFExprNds();
        
        /// <summary>
        /// Backing storage. It is readonly, and every change goes into a new wrapper instead of
        /// reassigning this field.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private UFExprNds(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public UFExprNds() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// Compares only the backing arrays, so equality is whatever ObjectArray.Equals defines.
        /// obj must be non-null, because obj.arr is read directly.
        /// </summary>
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.UFExprNds obj)
        {
            bool result;
            result = (this.arr.Equals(obj.arr));
            return result;
        }
        
        public override bool Equals(object obj)
        {
            bool result;
            result = (((obj is elmevio.ui.appLogic.ufscomp.types.UFExprNds)) && (this.eq(((elmevio.ui.appLogic.ufscomp.types.UFExprNds)(obj)))));
            return result;
        }
        
        public virtual int size()
        {
            return this.arr.size();
        }
        
        /// <summary>
        /// A null element is refused through SchemaException.ensure before any array work is done.
        /// Otherwise the result of arr.add is wrapped in a new list.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFExprNds add(elmevio.ui.appLogic.ufscomp.types.UFExprNd elem)
        {
            schema.runtime.err.SchemaException.ensure((elem != null));
            elmevio.ui.appLogic.ufscomp.types.UFExprNds result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFExprNds(this.arr.add(elem));
            return result;
        }
        
        /// <summary>
        /// Replaces the element at index i in the returned list. The element must be non-null, and
        /// the index limits are those of ObjectArray.put.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.UFExprNds put(int i, elmevio.ui.appLogic.ufscomp.types.UFExprNd elem)
        {
            schema.runtime.err.SchemaException.ensure((elem != null));
            elmevio.ui.appLogic.ufscomp.types.UFExprNds result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFExprNds(this.arr.put(i, elem));
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.UFExprNds insert(int pos, elmevio.ui.appLogic.ufscomp.types.UFExprNd elem)
        {
            schema.runtime.err.SchemaException.ensure((elem != null));
            elmevio.ui.appLogic.ufscomp.types.UFExprNds result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFExprNds(this.arr.insert(pos, elem));
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.UFExprNds remove(int index)
        {
            elmevio.ui.appLogic.ufscomp.types.UFExprNds result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFExprNds(this.arr.remove(index));
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.UFExprNds move(int oldpos, int newpos)
        {
            elmevio.ui.appLogic.ufscomp.types.UFExprNds result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFExprNds(this.arr.move(oldpos, newpos));
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.UFExprNds concat(elmevio.ui.appLogic.ufscomp.types.UFExprNds obj)
        {
            elmevio.ui.appLogic.ufscomp.types.UFExprNds result;
            result = this;
            // Appends obj's elements one at a time, so each one passes add's non-null check. If
            // obj is empty, the loop does nothing and this same instance is returned. Example: [a,
            // b].concat([c]) runs one add and yields [a, b, c].
            for (int i = 0; (i < obj.size()); (i)++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.UFExprNd get(int ix)
        {
            elmevio.ui.appLogic.ufscomp.types.UFExprNd result;
            // The cast holds for every element placed through the typed add, put and insert.
            result = (elmevio.ui.appLogic.ufscomp.types.UFExprNd)(this.arr.get(ix));
            return result;
        }
        
        public virtual int find(elmevio.ui.appLogic.ufscomp.types.UFExprNd elem)
        {
            int result;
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
                // Adds a separator after every element except the last, so two elements print as
                // [x, y] and an empty list prints as [].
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
            // Passed on to the array to stay consistent with eq. It is recomputed on each call
            // rather than cached.
            result = this.arr.GetHashCode();
            return result;
        }
        
        /// <summary>
        /// Hides object.MemberwiseClone, which is why warning 108 is disabled at the top, and
        /// declares CloneNotSupportedException. The result is the shallow copy from
        /// base.MemberwiseClone, so the copy shares arr with the original.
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
