/*
 * Represents one of nine fixed group-by context actions as an immutable value, each a shared
 * instance holding an integer variant from 0 to 8. Callers get an instance from a create method,
 * test it with the matching is predicate, and compare instances with eq or Equals, which look only
 * at the variant. match and ToString check the predicates in variant order and throw only for a
 * variant outside 0 to 8. The variant also drives GetHashCode, which gives each of the nine
 * actions a distinct hash.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.types
{
    /*!
     * ConTextの操作タイプ
     */
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GroupByContextActionType : ImmObject
    {
        /// <summary>
        /// XORed into the hash of every variant; being the same for all nine, it shifts the values
        /// without making any two of them collide.
        /// </summary>
        private const  int TYPE_HASH = 996054313;

        /// <summary>
        /// One shared instance per action, built once when the type is initialised; the create
        /// methods return these rather than allocating, so repeated calls yield the same reference.
        /// </summary>
        private static readonly GroupByContextActionType CONST_SEPARATOR = new GroupByContextActionType(0);

        private static readonly GroupByContextActionType CONST_GROUPBYEXPR = new GroupByContextActionType(1);

        private static readonly GroupByContextActionType CONST_GROUPBYREL = new GroupByContextActionType(2);

        private static readonly GroupByContextActionType CONST_ADDMULTIGROUPS = new GroupByContextActionType(3);

        private static readonly GroupByContextActionType CONST_GROUPBYDIALOG = new GroupByContextActionType(4);

        private static readonly GroupByContextActionType CONST_ADDGROUPITEM = new GroupByContextActionType(5);

        private static readonly GroupByContextActionType CONST_ADDGROUPBYRELITEM = new GroupByContextActionType(6);

        private static readonly GroupByContextActionType CONST_REMOVEGROUPBY = new GroupByContextActionType(7);

        private static readonly GroupByContextActionType CONST_UNGROUP = new GroupByContextActionType(8);

        /// <summary>
        /// Identifies the action, 0 to 8 in the order of the constants above; every predicate, eq,
        /// ToString and GetHashCode read only this field.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Private, so every instance comes from the nine constants in this class or from a copy of
        /// one of them.
        /// </summary>
        private GroupByContextActionType(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns the shared separator instance without allocating; every create method below does
        /// the same with its own constant.
        /// </summary>
        public static GroupByContextActionType createSeparator()
        {
            GroupByContextActionType value_ = CONST_SEPARATOR;
            return value_;
        }

        public static GroupByContextActionType createGroupByExpr()
        {
            GroupByContextActionType value_ = CONST_GROUPBYEXPR;
            return value_;
        }

        public static GroupByContextActionType createGroupByRel()
        {
            GroupByContextActionType value_ = CONST_GROUPBYREL;
            return value_;
        }

        public static GroupByContextActionType createAddMultiGroups()
        {
            GroupByContextActionType value_ = CONST_ADDMULTIGROUPS;
            return value_;
        }

        public static GroupByContextActionType createGroupByDialog()
        {
            GroupByContextActionType value_ = CONST_GROUPBYDIALOG;
            return value_;
        }

        public static GroupByContextActionType createAddGroupItem()
        {
            GroupByContextActionType value_ = CONST_ADDGROUPITEM;
            return value_;
        }

        public static GroupByContextActionType createAddGroupByRelItem()
        {
            GroupByContextActionType value_ = CONST_ADDGROUPBYRELITEM;
            return value_;
        }

        public static GroupByContextActionType createRemoveGroupBy()
        {
            GroupByContextActionType value_ = CONST_REMOVEGROUPBY;
            return value_;
        }

        public static GroupByContextActionType createUnGroup()
        {
            GroupByContextActionType value_ = CONST_UNGROUP;
            return value_;
        }

        /// <summary>
        /// Confirms the value is one of the nine known actions: the first predicate that matches
        /// returns at once, and a variant none of them recognises reaches the Err.errM exception.
        /// </summary>
        public virtual void match()
        {
            if (isSeparator())
            {
                return;
            }

            if (isGroupByExpr())
            {
                return;
            }

            if (isGroupByRel())
            {
                return;
            }

            if (isAddMultiGroups())
            {
                return;
            }

            if (isGroupByDialog())
            {
                return;
            }

            if (isAddGroupItem())
            {
                return;
            }

            if (isAddGroupByRelItem())
            {
                return;
            }

            if (isRemoveGroupBy())
            {
                return;
            }

            if (isUnGroup())
            {
                return;
            }

            throw Err.errM(this);
        }

        /// <summary>
        /// True only for variant 0; each following predicate tests the next number, up to isUnGroup
        /// at 8, so exactly one of them holds for any instance built here.
        /// </summary>
        public virtual bool isSeparator()
        {
            bool value_ = variant == 0;
            return value_;
        }

        public virtual bool isGroupByExpr()
        {
            bool value_ = variant == 1;
            return value_;
        }

        public virtual bool isGroupByRel()
        {
            bool value_ = variant == 2;
            return value_;
        }

        public virtual bool isAddMultiGroups()
        {
            bool value_ = variant == 3;
            return value_;
        }

        public virtual bool isGroupByDialog()
        {
            bool value_ = variant == 4;
            return value_;
        }

        public virtual bool isAddGroupItem()
        {
            bool value_ = variant == 5;
            return value_;
        }

        public virtual bool isAddGroupByRelItem()
        {
            bool value_ = variant == 6;
            return value_;
        }

        public virtual bool isRemoveGroupBy()
        {
            bool value_ = variant == 7;
            return value_;
        }

        public virtual bool isUnGroup()
        {
            bool value_ = variant == 8;
            return value_;
        }

        /// <summary>
        /// Maps the variant to its action name in the same order as match; a variant outside 0 to 8
        /// throws SchemaException rather than returning a default name.
        /// </summary>
        public override string ToString()
        {
            string value_;
            if (isSeparator())
            {
                value_ = "separator";
                return value_;
            }

            if (isGroupByExpr())
            {
                value_ = "groupByExpr";
                return value_;
            }

            if (isGroupByRel())
            {
                value_ = "groupByRel";
                return value_;
            }

            if (isAddMultiGroups())
            {
                value_ = "addMultiGroups";
                return value_;
            }

            if (isGroupByDialog())
            {
                value_ = "groupByDialog";
                return value_;
            }

            if (isAddGroupItem())
            {
                value_ = "addGroupItem";
                return value_;
            }

            if (isAddGroupByRelItem())
            {
                value_ = "addGroupByRelItem";
                return value_;
            }

            if (isRemoveGroupBy())
            {
                value_ = "removeGroupBy";
                return value_;
            }

            if (isUnGroup())
            {
                value_ = "unGroup";
                return value_;
            }

            throw SchemaException.err();
        }

        /// <summary>
        /// Compares variants rather than references, so a copy made by MemberwiseClone still equals
        /// its shared constant; a null argument gives false instead of throwing.
        /// </summary>
        public virtual bool eq(GroupByContextActionType obj)
        {
            bool value_;
            if (obj == null)
            {
                value_ = false;
                return value_;
            }

            value_ = variant == obj.variant;
            return value_;
        }

        public override bool Equals(object obj)
        {
            bool value_ = obj is GroupByContextActionType && eq((GroupByContextActionType)obj);
            return value_;
        }

        public override int GetHashCode()
        {
            // Because + binds tighter than ^, the quadratic is computed first and then XORed with
            // TYPE_HASH: variant 0 gives 1601, variant 1 gives 1*(1-79)+1601 = 1523, and variant 8
            // gives 8*(-71)+1601 = 1033. The quadratic keeps falling from 0 to 8, so all nine
            // hashes differ.
            int value_ = variant * (variant - 79) + 1601 ^ TYPE_HASH;
            return value_;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this and does not use its result, then returns the shallow
        /// copy from the base MemberwiseClone; the copy keeps the variant and so stays equal to the
        /// original.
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
