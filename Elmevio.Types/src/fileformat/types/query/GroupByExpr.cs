/*
 * Holds an immutable five-field struct: an iteration entity, an optional GroupByForExpr extension,
 * a group item, a group item set and a filter expression. Only the extension may be null; create
 * and the setters enforce the other four. Each field type is itself a schema traverser, so the
 * FieldTraverser returns the stored objects directly, with null for a missing extension. Building
 * runs field by field through Constr and its FieldConstr, which hands each field to that type's
 * own builder and finalises it when the next field starts or when done is called. Equality and the
 * cached hash cover all five fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.query {
  /// <summary>
  /// Immutable struct value whose only mutable member is the hash cache.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupByExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "GroupByExpr";

    static GroupByExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Hash seed, and the value stored when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 1943774763;

    /// <summary>
    /// Zero means the hash has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.query.ForEntity iter;

    /// <summary>
    /// The only optional field; null when absent.
    /// </summary>
    private readonly elmevio.fileformat.types.query.GroupByForExpr iterExt;

    private readonly elmevio.fileformat.types.query.GroupItem group;

    private readonly elmevio.fileformat.types.query.GroupItems groupItems;

    private readonly elmevio.fileformat.types.query.ValueExpr filter;

    /// <summary>
    /// Private, so the null checks in create and the setters cannot be bypassed. No validation
    /// happens here.
    /// </summary>
    private GroupByExpr(elmevio.fileformat.types.query.ForEntity iter, elmevio.fileformat.types.query.GroupByForExpr iterExt, elmevio.fileformat.types.query.GroupItem group, elmevio.fileformat.types.query.GroupItems groupItems, elmevio.fileformat.types.query.ValueExpr filter) {
      hash = 0;
      this.iter = iter;
      this.iterExt = iterExt;
      this.group = group;
      this.groupItems = groupItems;
      this.filter = filter;
    }

    /// <summary>
    /// Checks the four required arguments with SchemaException.ensure. iterExtOrNull passes through
    /// unchecked, and null means the extension is absent.
    /// </summary>
    public static elmevio.fileformat.types.query.GroupByExpr create(elmevio.fileformat.types.query.ForEntity iter, elmevio.fileformat.types.query.GroupByForExpr iterExtOrNull, elmevio.fileformat.types.query.GroupItem group, elmevio.fileformat.types.query.GroupItems groupItems, elmevio.fileformat.types.query.ValueExpr filter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      schema.runtime.err.SchemaException.ensure(group != null);
      schema.runtime.err.SchemaException.ensure(groupItems != null);
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new GroupByExpr(iter, iterExtOrNull, group, groupItems, filter);
    }

    public virtual elmevio.fileformat.types.query.ForEntity getIter() {
      return iter;
    }

    /// <summary>
    /// Returns null when the optional extension is absent.
    /// </summary>
    public virtual elmevio.fileformat.types.query.GroupByForExpr tryGetIterExt() {
      return iterExt;
    }

    public virtual elmevio.fileformat.types.query.GroupItem getGroup() {
      return group;
    }

    public virtual elmevio.fileformat.types.query.GroupItems getGroupItems() {
      return groupItems;
    }

    public virtual elmevio.fileformat.types.query.ValueExpr getFilter() {
      return filter;
    }

    /// <summary>
    /// Each setter builds a fresh instance and copies the four other fields; the receiver is never
    /// modified.
    /// </summary>
    public virtual elmevio.fileformat.types.query.GroupByExpr setIter(elmevio.fileformat.types.query.ForEntity iter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      return new GroupByExpr(iter, iterExt, group, groupItems, filter);
    }

    /// <summary>
    /// Accepts null, which yields a copy without the extension.
    /// </summary>
    public virtual elmevio.fileformat.types.query.GroupByExpr setIterExt(elmevio.fileformat.types.query.GroupByForExpr iterExtOrNull) {
      return new GroupByExpr(iter, iterExtOrNull, group, groupItems, filter);
    }

    public virtual elmevio.fileformat.types.query.GroupByExpr setGroup(elmevio.fileformat.types.query.GroupItem group) {
      schema.runtime.err.SchemaException.ensure(group != null);
      return new GroupByExpr(iter, iterExt, group, groupItems, filter);
    }

    public virtual elmevio.fileformat.types.query.GroupByExpr setGroupItems(elmevio.fileformat.types.query.GroupItems groupItems) {
      schema.runtime.err.SchemaException.ensure(groupItems != null);
      return new GroupByExpr(iter, iterExt, group, groupItems, filter);
    }

    public virtual elmevio.fileformat.types.query.GroupByExpr setFilter(elmevio.fileformat.types.query.ValueExpr filter) {
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new GroupByExpr(iter, iterExt, group, groupItems, filter);
    }

    /// <summary>
    /// Delegates to eq only for GroupByExpr instances; null or another type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is GroupByExpr && eq((GroupByExpr) obj);
    }

    /// <summary>
    /// Returns true at once on reference identity. Otherwise every field must match through the
    /// field types' own eq, checked in declaration order and stopping at the first difference.
    /// </summary>
    public virtual bool eq(GroupByExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIter(this, obj) && eqIterExt(this, obj) && eqGroup(this, obj) && eqGroupItems(this, obj) && eqFilter(this, obj);
    }

    /// <summary>
    /// Null-tolerant comparison that hands non-null pairs to the field type's eq. The group, group
    /// item and filter helpers below follow the same pattern.
    /// </summary>
    private static bool eqIter(elmevio.fileformat.types.query.GroupByExpr o1, elmevio.fileformat.types.query.GroupByExpr o2) {
      elmevio.fileformat.types.query.ForEntity iter1 = o1.getIter();
      elmevio.fileformat.types.query.ForEntity iter2 = o2.getIter();
      if (iter1 == null) {
        return iter2 == null;
      }
      return iter2 != null && iter1.eq(iter2);
    }

    /// <summary>
    /// Two absent extensions are equal; an absent one and a present one are not.
    /// </summary>
    private static bool eqIterExt(elmevio.fileformat.types.query.GroupByExpr o1, elmevio.fileformat.types.query.GroupByExpr o2) {
      elmevio.fileformat.types.query.GroupByForExpr iterExt1 = o1.tryGetIterExt();
      elmevio.fileformat.types.query.GroupByForExpr iterExt2 = o2.tryGetIterExt();
      if (iterExt1 == null) {
        return iterExt2 == null;
      }
      return iterExt2 != null && iterExt1.eq(iterExt2);
    }

    private static bool eqGroup(elmevio.fileformat.types.query.GroupByExpr o1, elmevio.fileformat.types.query.GroupByExpr o2) {
      elmevio.fileformat.types.query.GroupItem group1 = o1.getGroup();
      elmevio.fileformat.types.query.GroupItem group2 = o2.getGroup();
      if (group1 == null) {
        return group2 == null;
      }
      return group2 != null && group1.eq(group2);
    }

    private static bool eqGroupItems(elmevio.fileformat.types.query.GroupByExpr o1, elmevio.fileformat.types.query.GroupByExpr o2) {
      elmevio.fileformat.types.query.GroupItems groupItems1 = o1.getGroupItems();
      elmevio.fileformat.types.query.GroupItems groupItems2 = o2.getGroupItems();
      if (groupItems1 == null) {
        return groupItems2 == null;
      }
      return groupItems2 != null && groupItems1.eq(groupItems2);
    }

    private static bool eqFilter(elmevio.fileformat.types.query.GroupByExpr o1, elmevio.fileformat.types.query.GroupByExpr o2) {
      elmevio.fileformat.types.query.ValueExpr filter1 = o1.getFilter();
      elmevio.fileformat.types.query.ValueExpr filter2 = o2.getFilter();
      if (filter1 == null) {
        return filter2 == null;
      }
      return filter2 != null && filter1.eq(filter2);
    }

    /// <summary>
    /// Appends each field through its own ToString; an absent iterExt appears as null, following
    /// Java's StringBuffer.append.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("iter=");
      buffer.append((object) getIter());
      buffer.append(", ");
      buffer.append("iterExt=");
      buffer.append((object) tryGetIterExt());
      buffer.append(", ");
      buffer.append("group=");
      buffer.append((object) getGroup());
      buffer.append(", ");
      buffer.append("groupItems=");
      buffer.append((object) getGroupItems());
      buffer.append(", ");
      buffer.append("filter=");
      buffer.append((object) getFilter());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a constant of its own; an absent
    /// iterExt contributes only its constant. The four required fields are dereferenced directly,
    /// relying on the checks in create and the setters. A zero result is swapped for TYPE_HASH so
    /// that zero stays the "not computed" marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= iter.GetHashCode() + -605955992;
        h ^= iterExt != null ? iterExt.GetHashCode() + -287342439 : -287342439;
        h ^= group.GetHashCode() + -1606663377;
        h ^= groupItems.GetHashCode() + -832284207;
        h ^= filter.GetHashCode() + 1696011464;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Returns a fresh traverser over this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new GroupByExpr.FieldTraverser(this);
    }

    public static GroupByExpr.Constr constructor() {
      return new GroupByExpr.Constr();
    }

    /// <summary>
    /// Builder that mirrors the five fields. next counts the fields started. Each ConstrOrNull slot
    /// holds the nested builder of the field in progress, and each Val slot receives the finished
    /// value. It is driven through FieldConstr, and Constr.dispose builds the result.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.query.ForEntity.Constr iterConstrOrNull;

      private elmevio.fileformat.types.query.GroupByForExpr.Constr iterExtConstrOrNull;

      private elmevio.fileformat.types.query.GroupItem.Constr groupConstrOrNull;

      private elmevio.fileformat.types.query.GroupItems.Constr groupItemsConstrOrNull;

      private elmevio.fileformat.types.query.ValueExpr.Constr filterConstrOrNull;

      private elmevio.fileformat.types.query.ForEntity iterVal;

      private elmevio.fileformat.types.query.GroupByForExpr iterExtVal;

      private elmevio.fileformat.types.query.GroupItem groupVal;

      private elmevio.fileformat.types.query.GroupItems groupItemsVal;

      private elmevio.fileformat.types.query.ValueExpr filterVal;

      public Constr() {
        next = 0;
        isDone = false;
        iterConstrOrNull = null;
        iterExtConstrOrNull = null;
        groupConstrOrNull = null;
        groupItemsConstrOrNull = null;
        filterConstrOrNull = null;
      }

      /// <summary>
      /// Each call returns a new FieldConstr over this same builder state.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new GroupByExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Allowed only after done; create then checks that the four required values were set.
      /// </summary>
      public virtual GroupByExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return GroupByExpr.create(iterVal, iterExtVal, groupVal, groupItemsVal, filterVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.GroupByExpr.Constr owner;

        /// <summary>
        /// Finalises the field started last, at index next - 1, by disposing its nested builder
        /// into the matching Val slot and clearing the slot. Field 1 is tested for null instead of
        /// guarded with errN. When skipNextOptField skipped that field, no builder was ever created
        /// and iterExtVal is already null, so there is nothing to finish.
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
              if (owner.iterExtConstrOrNull != null) {
                owner.iterExtVal = owner.iterExtConstrOrNull.dispose();
                owner.iterExtConstrOrNull = null;
              }
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.groupConstrOrNull);
              owner.groupVal = owner.groupConstrOrNull.dispose();
              owner.groupConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.groupItemsConstrOrNull);
              owner.groupItemsVal = owner.groupItemsConstrOrNull.dispose();
              owner.groupItemsConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.filterConstrOrNull);
              owner.filterVal = owner.filterConstrOrNull.dispose();
              owner.filterConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finalises the previous field, advances next, and creates the nested builder for the
        /// field now current, returning its untyped view for the caller to fill. Fields are visited
        /// in order 0 to 4. Trace: with next=2 this stores the GroupByForExpr from field 1, sets
        /// next to 3 and returns a fresh GroupItem builder. A sixth call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.iterConstrOrNull = elmevio.fileformat.types.query.ForEntity.constructor();
              result = owner.iterConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.iterExtConstrOrNull = elmevio.fileformat.types.query.GroupByForExpr.constructor();
              result = owner.iterExtConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.groupConstrOrNull = elmevio.fileformat.types.query.GroupItem.constructor();
              result = owner.groupConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.groupItemsConstrOrNull = elmevio.fileformat.types.query.GroupItems.constructor();
              result = owner.groupItemsConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.filterConstrOrNull = elmevio.fileformat.types.query.ValueExpr.constructor();
              result = owner.filterConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skips field 1, the only optional one. It finalises the field before, moves next past the
        /// skipped slot and records iterExtVal as null. Skipping at any other position throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 1 :
              owner.iterExtVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all five fields to have been started (next == 5) and no earlier done. It then
        /// finalises the filter field and marks the builder finished for Constr.dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(GroupByExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side view that returns the stored field objects themselves as traversers, since each
    /// field type is a SchemaTraverser.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.GroupByExpr obj;

      /// <summary>
      /// Index 1 yields null when the extension is absent, which is how a reader sees the missing
      /// optional field. Indexes outside 0 to 4 throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getIter();
            break;
          case 1 :
            result = obj.tryGetIterExt();
            break;
          case 2 :
            result = obj.getGroup();
            break;
          case 3 :
            result = obj.getGroupItems();
            break;
          case 4 :
            result = obj.getFilter();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, so every index reports false.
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
