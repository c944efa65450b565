using System;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links.types
{


    /// <summary>
    ///     A class representing an immutable table link - an element of
    ///     LinkMapping.
    /// </summary>
    public class TableLink : ImmObject
    {
        private TableLink(RSTableSelPtr begin, RSTableSelPtr end,
                          LinkData data)
        {
            hash = 0;
            this.begin = begin;
            this.end = end;
            this.data = data;
        }

        /// <summary>
        ///     Creates a new table link.
        /// </summary>
        /// <param name="data">
        ///     the passed argument.
        /// </param>
        /// <returns>
        ///     a new object - the newly created link.
        /// </returns>
        public static TableLink create(RSTableSelPtr begin, RSTableSelPtr end,
                                       LinkData data)
        {
            SchemaException.ensure(begin != null);
            SchemaException.ensure(end != null);
            SchemaException.ensure(data != null);
            TableLink r = new TableLink(begin, end, data);
            return r;
        }

        //     --- getters ---

        /// <returns>
        ///     the first field of <code>this</code> object.
        /// </returns>
        public virtual RSTableSelPtr getBegin()
        {
            RSTableSelPtr r = begin;
            return r;
        }

        /// <returns>
        ///     the second field of <code>this</code> object.
        /// </returns>
        public virtual RSTableSelPtr getEnd()
        {
            RSTableSelPtr r = end;
            return r;
        }

        /// <returns>
        ///     the third field of <code>this</code> object.
        /// </returns>
        public virtual LinkData getData()
        {
            LinkData r = data;
            return r;
        }

        //     --- setters ---

        /// <returns>
        ///     a new object obtained from <code>this</code> by varying
        ///     its first field to the indicated value.
        /// </returns>
        public virtual TableLink setBegin(RSTableSelPtr begin)
        {
            SchemaException.ensure(begin != null);
            TableLink r = new TableLink(begin, end, this.data);
            return r;
        }

        /// <returns>
        ///     a new object obtained from <code>this</code> by varying
        ///     its second field to the indicated value.
        /// </returns>
        public virtual TableLink setEnd(RSTableSelPtr end)
        {
            SchemaException.ensure(end != null);
            TableLink r = new TableLink(begin, end, this.data);
            return r;
        }

        /// <returns>
        ///     a new object obtained from <code>this</code> by varying
        ///     its third field to the indicated value.
        /// </returns>
        public virtual TableLink setData(LinkData data)
        {
            SchemaException.ensure(data != null);
            TableLink r = new TableLink(begin, end, data);
            return r;
        }

        //     --- equals ---

        public override bool Equals(object obj)
        {
            bool r = obj is TableLink && eq((TableLink) obj);
            return r;
        }

        /// <returns>
        ///     <code>true</code> if <code>obj</code> is identical to
        ///     <code>this</code>; and <code>false</code> otherwise. Identity
        ///     means equality of begin, end, and data.
        /// </returns>
        public virtual bool eq(TableLink obj)
        {
            bool r;
            if (obj == null)
                r = false;
            else if (this == obj)
                r = true;
            else
                r = eqBegin(this, obj) && eqEnd(this, obj) && eqData(this, obj);
            return r;
        }

        static bool eqBegin(TableLink o1, TableLink o2)
        {
            RSTableSelPtr t1 = o1.getBegin();
            RSTableSelPtr t2 = o2.getBegin();
            bool r;
            if (t1 == null)
                r = t2 == null;
            else
                r = t2 != null && t1.eq(t2);
            return r;
        }

        static bool eqEnd(TableLink o1, TableLink o2)
        {
            RSTableSelPtr t1 = o1.getEnd();
            RSTableSelPtr t2 = o2.getEnd();
            bool r;
            if (t1 == null)
                r = t2 == null;
            else
                r = t2 != null && t1.eq(t2);
            return r;
        }


        static bool eqData(TableLink o1, TableLink o2)
        {
            LinkData t1 = o1.getData();
            LinkData t2 = o2.getData();
            bool r;
            if (t1 == null)
                r = t2 == null;
            else
                r = t2 != null && t1.eq(t2);
            return r;
        }

        //     --- toString ---

        /// <returns>
        ///     a String representation of <code>this</code> object.
        /// </returns>
        public override string ToString()
        {
            StringBuffer bucket = new StringBuffer();
            bucket.append("{");
            bucket.append("begin");
            bucket.append("=");
            bucket.append(getBegin());
            bucket.append(", ");
            bucket.append("end");
            bucket.append("=");
            bucket.append(getEnd());
            bucket.append(", ");
            bucket.append("data");
            bucket.append("=");
            bucket.append(getData());
            bucket.append("}");
            return bucket.ToString();
        }

        public override int GetHashCode()
        {
            if (0 == hash)
            {
                int h = TYPE_HASH;
                h ^= begin.GetHashCode() + (-1611676327);
                h ^= end.GetHashCode() + 1227374987;
                h ^= data.GetHashCode() + (-606122758);
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        ///     Creates a shallow copy of this object. The internal logic:
        ///     <code>
        ///         o = (TableLink) super.clone();
        ///         o.hash = this.hash;
        ///         o.begin = this.begin;
        ///         o.end = this.end;
        ///         o.data = this.data;
        ///     </code>
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        const int TYPE_HASH = 15198408;
        int hash;
        readonly RSTableSelPtr begin;
        readonly RSTableSelPtr end;
        readonly LinkData data;
    }
}
