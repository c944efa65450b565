/*
 * Wraps an ObjectArray as an ordered list of ParLine values. Every changing operation (add, put,
 * insert, remove, move) hands the work to the matching ObjectArray method and wraps the result in
 * a new ParLines, so callers must keep the returned list. add, put and insert reject null
 * elements, and get casts each stored object back to ParLine. Equality and hashing are delegated
 * to the wrapped array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.sybelia.sybelia_doc
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParLines
        : schema.runtime.datatypes.ImmObject
    {        
        /// <summary>
        /// Shared empty list; the public parameterless constructor builds another list over the
        /// same ObjectArray.ZERO.
        /// </summary>
        public static readonly ParLines EMPTY = new ParLines(ObjectArray.ZERO);
        private readonly ObjectArray arr;

        private ParLines(ObjectArray arr)
        {
            this.arr = arr;
        }

        public ParLines()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(sybelia.sybelia_doc.ParLines obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is sybelia.sybelia_doc.ParLines && this.eq((sybelia.sybelia_doc.ParLines)obj);
        }

        /// <summary>returns number of elements
        /// </summary>
        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual sybelia.sybelia_doc.ParLines add(sybelia.sybelia_doc.ParLine elem)
        {
            SchemaException.ensure(elem != null);
            return new sybelia.sybelia_doc.ParLines(this.arr.add(elem));
        }

        public virtual sybelia.sybelia_doc.ParLines put(int i, sybelia.sybelia_doc.ParLine elem)
        {
            SchemaException.ensure(elem != null);
            return new sybelia.sybelia_doc.ParLines(this.arr.put(i, elem));
        }

        /// <param name="pos">position to insert element at (0..size)
        /// </param>
        public virtual sybelia.sybelia_doc.ParLines insert(int pos, sybelia.sybelia_doc.ParLine elem)
        {
            SchemaException.ensure(elem != null);
            return new sybelia.sybelia_doc.ParLines(this.arr.insert(pos, elem));
        }

        /// <summary>
        /// No element check applies here; whether the index is valid is left to ObjectArray.remove.
        /// </summary>
        public virtual sybelia.sybelia_doc.ParLines remove(int index)
        {
            return new sybelia.sybelia_doc.ParLines(this.arr.remove(index));
        }

        /// <summary>remove element at pos oldpos
        /// and insert it at pos newpos
        /// </summary>
        public virtual sybelia.sybelia_doc.ParLines move(int oldpos, int newpos)
        {
            return new sybelia.sybelia_doc.ParLines(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the elements of obj one at a time, and each add produces a new ParLines. For
        /// example, [a].concat([b, c]) goes [a] -&gt; [a, b] -&gt; [a, b, c], and an empty obj
        /// returns this.
        /// </summary>
        public virtual sybelia.sybelia_doc.ParLines concat(sybelia.sybelia_doc.ParLines obj)
        {
            sybelia.sybelia_doc.ParLines ret = this;
            for (int i = 0; i < obj.size(); i++)
            {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }

        public virtual sybelia.sybelia_doc.ParLine get(int ix)
        {
            // The cast succeeds for lists built here, because add, put and insert only ever store
            // ParLine values.
            sybelia.sybelia_doc.ParLine ret = (sybelia.sybelia_doc.ParLine)this.arr.get(ix);
            return ret;
        }

        /// <summary>returns position of elem in this, or -1 if not found
        /// </summary>        
        public virtual int find(sybelia.sybelia_doc.ParLine elem)
        {
            return this.arr.find(elem);
        }

        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            // Prints text such as [pagebr, line(...)]; the separator is skipped after the last
            // element, and an empty list gives [].
            for (int i = 0; (i < this.size()); i++)
            {
                sb.append(this.get(i));
                if ((i < (this.size() - 1)))
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            int ret = this.arr.GetHashCode();
            return ret;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            // Shallow copy: the clone holds the same ObjectArray reference as this list.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
