/*
 * An immutable query node holding three required parts, an iteration, its group items and a
 * filter, with a nested builder and traverser so schema-driven code can construct and walk it by
 * field index 0, 1 and 2. create checks every part against null, and the set-methods return a new
 * node with one part replaced. Constr fills the parts one field at a time through
 * sub-constructors; each is finished when the next field starts or when done is called, and
 * dispose then yields the node. The hash is computed on first use and cached in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupByExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// The schema is shared with the other query types and is taken from MetaSchemaQuery when the
    /// class initialises.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "GroupByExpr";

    static GroupByExpr() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = 1943774763;

    /// <summary>
    /// Cached hash; 0 means not yet computed, and a computed 0 is stored as TYPE_HASH.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.GroupByForExpr iter;

    private readonly elmevio.odl.intf.types.query.GroupItems groupItems;

    private readonly elmevio.odl.intf.types.query.ValueExpr filter;

    /// <summary>
    /// Only create, the set-methods and, through create, Constr.dispose reach this constructor, and
    /// each checks the parts it supplies against null first.
    /// </summary>
    private GroupByExpr(elmevio.odl.intf.types.query.GroupByForExpr iter, elmevio.odl.intf.types.query.GroupItems groupItems, elmevio.odl.intf.types.query.ValueExpr filter) {
      hash = 0;
      this.iter = iter;
      this.groupItems = groupItems;
      this.filter = filter;
    }

    public static elmevio.odl.intf.types.query.GroupByExpr create(elmevio.odl.intf.types.query.GroupByForExpr iter, elmevio.odl.intf.types.query.GroupItems groupItems, elmevio.odl.intf.types.query.ValueExpr filter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      schema.runtime.err.SchemaException.ensure(groupItems != null);
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new GroupByExpr(iter, groupItems, filter);
    }

    public virtual elmevio.odl.intf.types.query.GroupByForExpr getIter() {
      return iter;
    }

    public virtual elmevio.odl.intf.types.query.GroupItems getGroupItems() {
      return groupItems;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getFilter() {
      return filter;
    }

    /// <summary>
    /// Returns a copy with iter replaced; this node is unchanged, which keeps its cached hash
    /// valid.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.GroupByExpr setIter(elmevio.odl.intf.types.query.GroupByForExpr iter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      return new GroupByExpr(iter, groupItems, filter);
    }

    public virtual elmevio.odl.intf.types.query.GroupByExpr setGroupItems(elmevio.odl.intf.types.query.GroupItems groupItems) {
      schema.runtime.err.SchemaException.ensure(groupItems != null);
      return new GroupByExpr(iter, groupItems, filter);
    }

    public virtual elmevio.odl.intf.types.query.GroupByExpr setFilter(elmevio.odl.intf.types.query.ValueExpr filter) {
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new GroupByExpr(iter, groupItems, filter);
    }

    public override bool Equals(object obj) {
      return obj is GroupByExpr && eq((GroupByExpr) obj);
    }

    public virtual bool eq(GroupByExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Parts are compared in field order with each part's own eq, stopping at the first mismatch;
      // the null branches in the helpers only guard, as create admits no null parts.
      return eqIter(this, obj) && eqGroupItems(this, obj) && eqFilter(this, obj);
    }

    private static bool eqIter(elmevio.odl.intf.types.query.GroupByExpr o1, elmevio.odl.intf.types.query.GroupByExpr o2) {
      elmevio.odl.intf.types.query.GroupByForExpr iter1 = o1.getIter();
      elmevio.odl.intf.types.query.GroupByForExpr iter2 = o2.getIter();
      if (iter1 == null) {
        return iter2 == null;
      }
      return iter2 != null && iter1.eq(iter2);
    }

    private static bool eqGroupItems(elmevio.odl.intf.types.query.GroupByExpr o1, elmevio.odl.intf.types.query.GroupByExpr o2) {
      elmevio.odl.intf.types.query.GroupItems groupItems1 = o1.getGroupItems();
      elmevio.odl.intf.types.query.GroupItems groupItems2 = o2.getGroupItems();
      if (groupItems1 == null) {
        return groupItems2 == null;
      }
      return groupItems2 != null && groupItems1.eq(groupItems2);
    }

    private static bool eqFilter(elmevio.odl.intf.types.query.GroupByExpr o1, elmevio.odl.intf.types.query.GroupByExpr o2) {
      elmevio.odl.intf.types.query.ValueExpr filter1 = o1.getFilter();
      elmevio.odl.intf.types.query.ValueExpr filter2 = o2.getFilter();
      if (filter1 == null) {
        return filter2 == null;
      }
      return filter2 != null && filter1.eq(filter2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("iter=");
      buffer.append((object) getIter());
      buffer.append(", ");
      buffer.append("groupItems=");
      buffer.append((object) getGroupItems());
      buffer.append(", ");
      buffer.append("filter=");
      buffer.append((object) getFilter());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field has its own offset, so two fields whose parts hash alike do not cancel each
        // other out in the XOR. These calls rely on the parts being non-null.
        h ^= iter.GetHashCode() + -605955992;
        h ^= groupItems.GetHashCode() + -832284207;
        h ^= filter.GetHashCode() + 1696011464;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      // A new traverser is made on each call; it reads the parts through the getters by field
      // index.
      return new GroupByExpr.FieldTraverser(this);
    }

    public static GroupByExpr.Constr constructor() {
      return new GroupByExpr.Constr();
    }

    /// <summary>
    /// Builder state: next is the index of the next field to start, each OrNull field holds the
    /// sub-constructor of the field in progress, and each Val field receives its finished value.
    /// Expected calls: nextFieldConstr three times, filling each returned constructor, then done,
    /// then dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.odl.intf.types.query.GroupByForExpr.Constr iterConstrOrNull;

      private elmevio.odl.intf.types.query.GroupItems.Constr groupItemsConstrOrNull;

      private elmevio.odl.intf.types.query.ValueExpr.Constr filterConstrOrNull;

      private elmevio.odl.intf.types.query.GroupByForExpr iterVal;

      private elmevio.odl.intf.types.query.GroupItems groupItemsVal;

      private elmevio.odl.intf.types.query.ValueExpr filterVal;

      public Constr() {
        next = 0;
        isDone = false;
        iterConstrOrNull = null;
        groupItemsConstrOrNull = null;
        filterConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new GroupByExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run; create then checks the three collected values against null.
      /// </summary>
      public virtual GroupByExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return GroupByExpr.create(iterVal, groupItemsVal, filterVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.query.GroupByExpr.Constr owner;

        /// <summary>
        /// Finishes the field started last, at index next-1: its sub-constructor is disposed into
        /// the matching Val field and then cleared. With next at 0 no field has started yet, which
        /// is the -1 case.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.iterConstrOrNull);
              owner.iterVal = owner.iterConstrOrNull.dispose();
              owner.iterConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.groupItemsConstrOrNull);
              owner.groupItemsVal = owner.groupItemsConstrOrNull.dispose();
              owner.groupItemsConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.filterConstrOrNull);
              owner.filterVal = owner.filterConstrOrNull.dispose();
              owner.filterConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Example: with next at 1, the iteration constructor is disposed into iterVal, next
        /// becomes 2, and a fresh GroupItems constructor is returned for field 1.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.iterConstrOrNull = elmevio.odl.intf.types.query.GroupByForExpr.constructor();
              result = owner.iterConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.groupItemsConstrOrNull = elmevio.odl.intf.types.query.GroupItems.constructor();
              result = owner.groupItemsConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.filterConstrOrNull = elmevio.odl.intf.types.query.ValueExpr.constructor();
              result = owner.filterConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// All three fields are required, so skipping one always ends in an error, after the
        /// previous field has been finished and next advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so this always fails, in line with isDefault in FieldTraverser.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Needs all three fields started (next is 3) and may run only once; it finishes the filter
        /// field, the last one still open.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(GroupByExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.query.GroupByExpr obj;

      /// <summary>
      /// Field indexes follow the builder's order: 0 is iter, 1 is groupItems and 2 is filter; any
      /// other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getIter();
            break;
          case 1 :
            result = obj.getGroupItems();
            break;
          case 2 :
            result = obj.getFilter();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Every field is reported as set explicitly, in line with skipNextDefField always failing.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(GroupByExpr obj) {
        this.obj = obj;
      }
    }
  }
}
