/*
 * Holds the four inputs of a group-by-expression command, a user id, a GroupByExpr item, a
 * NewElemStyle and an ERSchema, as an immutable value. create checks that none is null, and each
 * set method returns a new instance with one field replaced rather than changing this one. eq
 * compares the fields one by one, Equals wraps it for any object, and GetHashCode computes its
 * value from the same four fields once and then caches it.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.manip.intf.types;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.types
{
    /*!
     * GroupByExprコマンド
     */
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GroupByExprCmd : ImmObject
    {
        private const  int TYPE_HASH = -2050019569;

        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// Each set method builds a fresh object, so a cached value never outlives the fields it
        /// came from.
        /// </summary>
        private int hash;

        private readonly string userId;

        private readonly GroupByExpr item;

        private readonly NewElemStyle style;

        private readonly ERSchema erschema;

        /// <summary>
        /// Private: instances are built only through create or a set method, which together ensure
        /// all four fields are non-null.
        /// </summary>
        private GroupByExprCmd(string userId, GroupByExpr item, NewElemStyle style, ERSchema erschema)
        {
            hash = 0;
            this.userId = userId;
            this.item = item;
            this.style = style;
            this.erschema = erschema;
        }

        /// <summary>
        /// Rejects a null in any of the four arguments through SchemaException.ensure before
        /// anything is built, so each getter returns non-null.
        /// </summary>
        public static GroupByExprCmd create(string userId, GroupByExpr item, NewElemStyle style, ERSchema erschema)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(item != null);
            SchemaException.ensure(style != null);
            SchemaException.ensure(erschema != null);
            GroupByExprCmd value_ = new GroupByExprCmd(userId, item, style, erschema);
            return value_;
        }

        public virtual string getUserId()
        {
            string value_ = userId;
            return value_;
        }

        public virtual GroupByExpr getItem()
        {
            GroupByExpr value_ = item;
            return value_;
        }

        public virtual NewElemStyle getStyle()
        {
            NewElemStyle value_ = style;
            return value_;
        }

        public virtual ERSchema getErschema()
        {
            ERSchema value_ = erschema;
            return value_;
        }

        /// <summary>
        /// Returns a copy with userId replaced and the other three fields shared with this
        /// instance; only the new value needs checking, because the rest were checked when this
        /// instance was made. The other set methods follow the same pattern.
        /// </summary>
        public virtual GroupByExprCmd setUserId(string userId)
        {
            SchemaException.ensure(userId != null);
            GroupByExprCmd value_ = new GroupByExprCmd(userId, item, style, erschema);
            return value_;
        }

        public virtual GroupByExprCmd setItem(GroupByExpr item)
        {
            SchemaException.ensure(item != null);
            GroupByExprCmd value_ = new GroupByExprCmd(userId, item, style, erschema);
            return value_;
        }

        public virtual GroupByExprCmd setStyle(NewElemStyle style)
        {
            SchemaException.ensure(style != null);
            GroupByExprCmd value_ = new GroupByExprCmd(userId, item, style, erschema);
            return value_;
        }

        public virtual GroupByExprCmd setErschema(ERSchema erschema)
        {
            SchemaException.ensure(erschema != null);
            GroupByExprCmd value_ = new GroupByExprCmd(userId, item, style, erschema);
            return value_;
        }

        public override bool Equals(object obj)
        {
            bool value_ = obj is GroupByExprCmd && eq((GroupByExprCmd)obj);
            return value_;
        }

        /// <summary>
        /// Null gives false and the same reference gives true without looking at fields; otherwise
        /// the four helpers run in order and the first mismatch skips the rest.
        /// </summary>
        public virtual bool eq(GroupByExprCmd obj)
        {
            bool value_;
            if (obj == null)
            {
                value_ = false;
                return value_;
            }

            if (this == obj)
            {
                value_ = true;
                return value_;
            }

            value_ = eqUserId(this, obj) && eqItem(this, obj) && 
              eqStyle(this, obj) && eqErschema(this, obj);
            return value_;
        }

        /// <summary>
        /// Two nulls count as equal and one null as unequal; otherwise the strings are compared by
        /// content through StringImpl.equals. The other eq helpers do the same using the field
        /// type's own eq.
        /// </summary>
        private static bool eqUserId(GroupByExprCmd o1, GroupByExprCmd o2)
        {
            string o1_userId = o1.getUserId();
            string o2_userId = o2.getUserId();
            bool value_ = o1_userId == null ? o2_userId == null : (o2_userId != null 
              && StringImpl.equals(o1_userId, o2_userId));
            return value_;
        }

        private static bool eqItem(GroupByExprCmd o1, GroupByExprCmd o2)
        {
            GroupByExpr o1_item = o1.getItem();
            GroupByExpr o2_item = o2.getItem();
            bool value_ = o1_item == null ? o2_item == null : (o2_item != null 
              && o1_item.eq(o2_item));
            return value_;
        }

        private static bool eqStyle(GroupByExprCmd o1, GroupByExprCmd o2)
        {
            NewElemStyle o1_style = o1.getStyle();
            NewElemStyle o2_style = o2.getStyle();
            bool value_ = o1_style == null ? o2_style == null : (o2_style != null 
              && o1_style.eq(o2_style));
            return value_;
        }

        private static bool eqErschema(GroupByExprCmd o1, GroupByExprCmd o2)
        {
            ERSchema o1_erschema = o1.getErschema();
            ERSchema o2_erschema = o2.getErschema();
            bool value_ = o1_erschema == null ? o2_erschema == null : (o2_erschema != null 
              && o1_erschema.eq(o2_erschema));
            return value_;
        }

        /// <summary>
        /// Renders the fields in declaration order as {userId=..., item=..., style=...,
        /// erschema=...}, appending each object field through the overload that takes object.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("userId=");
            sb.append(getUserId());
            sb.append(", ");
            sb.append("item=");
            sb.append((object)getItem());
            sb.append(", ");
            sb.append("style=");
            sb.append((object)getStyle());
            sb.append(", ");
            sb.append("erschema=");
            sb.append((object)getErschema());
            sb.append("}");
            string value_ = sb.ToString();
            return value_;
        }

        /// <summary>
        /// XORs each field's hash plus its own fixed offset into TYPE_HASH, calling GetHashCode
        /// directly since the fields are never null. A result of 0 is replaced by TYPE_HASH so that
        /// the check above does not recompute the hash on every call.
        /// </summary>
        public override int GetHashCode()
        {
            int h;
            if (hash == 0)
            {
                h = TYPE_HASH;
                h ^= StringImpl.hashCode(userId) + 2134472598;
                h ^= item.GetHashCode() + -605955997;
                h ^= style.GetHashCode() + -1595512223;
                h ^= erschema.GetHashCode() + -86015522;
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }

        /// <summary>
        /// Shallow copy: the clone shares the four field objects and the cached hash with this
        /// instance.
        /// </summary>
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
