/*
 * Wraps an ObjectArray as an immutable list of StatusEntry values. Each change method passes the
 * operation to the ObjectArray and wraps the array it returns in a new StatusArray, leaving the
 * receiver untouched. add, put and insert refuse null entries, while indexes go straight to the
 * ObjectArray without checks here. Equality and the hash come from the wrapped arrays.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.ui.appLogic.mgrs.types
{

    public class StatusArray : ImmObject
    {
        /// <summary>
        /// Shared empty list. The public constructor builds another list over the same
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly StatusArray EMPTY = new StatusArray();

        private readonly ObjectArray arr;

        private StatusArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public StatusArray() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Delegates to ObjectArray.Equals on the two backing arrays.
        /// </summary>
        public virtual bool eq(StatusArray obj)
        {
            bool ret = arr.Equals(obj.arr);
            return ret;
        }

        public  override bool Equals(object obj)
        {
            bool ret = obj is StatusArray&&eq((StatusArray)(obj));
            return ret;
        }

        public virtual int size()
        {
            int ret = arr.size();
            return ret;
        }

        /// <summary>
        /// Returns a new list with elem appended. A null elem throws through
        /// SchemaException.ensure.
        /// </summary>
        public virtual StatusArray add(StatusEntry elem)
        {
            SchemaException.ensure(elem!=null);
            StatusArray ret = new StatusArray(arr.add(elem));
            return ret;

		}

        public virtual StatusArray put(int i, StatusEntry elem)
        {
            SchemaException.ensure(elem!=null);
            StatusArray ret = new StatusArray(arr.put(i,elem));
            return ret;

		}

        public virtual StatusArray insert(int pos, StatusEntry elem)
        {
            SchemaException.ensure(elem!=null);
            StatusArray ret = new StatusArray(arr.insert(pos,elem));
            return ret;

		}

        /// <summary>
        /// Passes the index to ObjectArray.remove unchecked and wraps the array it returns.
        /// </summary>
        public virtual StatusArray remove(int index)
        {
            StatusArray ret = new StatusArray(arr.remove(index));
            return ret;
        }

        public virtual StatusArray move(int oldpos, int newpos)
        {
            StatusArray ret = new StatusArray(arr.move(oldpos,newpos));
            return ret;
        }

        /// <summary>
        /// Appends the entries of obj one at a time through add, so each step makes a new
        /// StatusArray. An empty obj gives back this same instance.
        /// </summary>
        public virtual StatusArray concat(StatusArray obj)
        {
            StatusArray acc = this;
            int i;
            for(i=0;i<obj.size();i++)
            {
                acc=acc.add(obj.get(i));
            }

            return acc;
        }

        /// <summary>
        /// Casts the stored object back to StatusEntry.
        /// </summary>
        public virtual StatusEntry get(int ix)
        {
            StatusEntry elem = (StatusEntry)(arr.get(ix));
            StatusEntry ret = elem;
            return ret;
        }

        /// <summary>
        /// The result comes straight from ObjectArray.find.
        /// </summary>
        public virtual int find(StatusEntry elem)
        {
            int ret = arr.find(elem);
            return ret;
        }

        public  override string ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("[");
            int i;
            // Writes a separator after every entry except the last, so two entries give [a, b] and
            // an empty list gives [].
            for(i=0;i<size();i++)
            {
                buf.Append(get(i));
                if (i<size()-1)
                {
                    buf.Append(", ");
                }
            }

            buf.Append("]");
            string ret = buf.ToString();
            return ret;
        }

        /// <summary>
        /// Delegates to the array, consistent with eq.
        /// </summary>
        public  override int GetHashCode()
        {
            int ret = arr.GetHashCode();
            return ret;
        }

        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
