/*
 * Immutable array of ImmObj values backed by a PersistentArray. Every modifying method returns a
 * new ImmArray over the result of the PersistentArray operation and leaves this one unchanged.
 * fromJavaArray and unbox convert between Java arrays and ImmArray, boxing or unboxing each
 * element through ImmObj. Equality compares elements one by one in order, and the shared ZERO
 * instance is the empty starting point for building arrays.
 */
using System;
using java.io;
using zalvoza.ocean.adt;
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes
{
    public sealed class ImmArray : ImmObj
    {
        // reuse ZERO to save memory
        public static readonly ImmArray ZERO = new ImmArray();

        private ImmArray()
        {
            this.arr = new PersistentArray();
        }

        private ImmArray(PersistentArray arr)
        {
            this.arr = arr;
        }

        public override ImmArray asArray()
        {
            return this;
        }

        //* Converts a java array to an ImmArray, for instance "String[] strarr = ..."
        //* becomes "ImmArray imarr = ImmArray.fromJavaArray (strarr)".  Note that
        //* "Object obj = ..." used for arrays is the same as since all arrays are also
        //* instances of java.lang.Object.
        //* @param arr Any kind of array.
        public static ImmArray fromJavaArray(object arr)
        {
            ImmArray a = ZERO;
            for (int i = 0, len = java.lang.reflect.Array.getLength (arr); i < len; i++)
            {
                // Each append builds a new ImmArray, starting from the shared empty ZERO.
                a = a.add(ImmObj.boxObj(java.lang.reflect.Array.get (arr, i)));
            }
            return a;
        }

        public override object unbox(java.lang.Class cls)
        {
            if (!cls.isArray())
            {
                // Target types that are not arrays go to the base ImmObj conversion.
                return base.unbox(cls);
            }

            java.lang.Class ct = cls.getComponentType();
            int length = size();
            object a = java.lang.reflect.Array.newInstance (ct, length);
            for (int i = 0; i < length; ++i)
            {
                // Each element is unboxed to the component type, so nested arrays convert
                // recursively.
                java.lang.reflect.Array.set (a, i, get(i).unbox(ct));
            }
            return a;
        }

        public int size()
        {
            return arr.size();
        }

        public ImmObj get(int i)
        {
            // Only get checks bounds here; put, insert and remove pass indices straight to
            // PersistentArray.
            OceanException.ensure(i >= 0 && i < size());
            return (ImmObj)arr.get(i);
        }

        public ImmArray put(int i, ImmObj v)
        {
            return new ImmArray(arr.set(i, v));
        }

        public ImmArray add(ImmObj o)
        {
            return new ImmArray(arr.insert(size(), o));
        }

        public ImmArray insert(int pos, ImmObj o)
        {
            return new ImmArray(arr.insert(pos, o));
        }

        public ImmArray remove(int index)
        {
            return new ImmArray(arr.remove(index));
        }

        public ImmArray move(int oldpos, int newpos)
        {
            // Removing oldpos first shifts later elements left by one. E.g. [a,b,c,d] with
            // move(0,3): newpos becomes 2, removal gives [b,c,d], and insertion gives [b,c,a,d],
            // so a ends just before the element that was at position 3.
            if (newpos > oldpos) newpos--;
            ImmObj o = get(oldpos);
            return remove(oldpos).insert(newpos, o);
        }

        public int find(ImmObj o)
        {
            for (int i = 0; i < size(); i++)
            {
                // Returns the index of the first match by o.Equals, or -1 if none matches.
                if (o.Equals(get (i)))
                {
                    return i;
                }
            }
            return -1;
        }

        public override void writeDbg(Writer @out)
        {
            @out.write("[");
            for (int i = 0; i < size(); ++i)
            {
                if (i != 0) @out.write(", ");
                // Shows at most ten elements: reaching the eleventh prints ", ..." and stops.
                if (i >= 10)
                {
                    @out.write("...");
                    break;
                }
                ((ScmObj)get(i)).writeDbg(@out);
            }
            @out.write("]");
        }

        public override bool Equals(object obj)
        {
            // Size is compared first so that equalsAllElem can index both arrays over the same
            // range.
            return obj == this ||
              (
                obj != null &&
                obj is ImmArray &&
              ((ImmArray)obj).size() == size() &&
                    equalsAllElem((ImmArray)obj)
              );
        }

        // only yes when they're all equal.  It's ok to let this method be
        // private because it's only called from the public "equals" method.
        private bool equalsAllElem(ImmArray arr)
        {
            for (int i = 0, len = size(); i < len; ++i)
            {
                if (!arr.get(i).Equals(get(i)))
                {
                    return false;
                }
            }
            return true;
        }

        // Field variables
        private PersistentArray arr;
    }
}
