/*
 * Holds the main clauses of an immutable SQL query. The select list, from clause and where
 * predicate list are required, while the hierarchy clause and group-by clause may be null. create
 * checks only the three required parts. The set functions build a new instance with one clause
 * replaced, and the tryGet accessors read the optional clauses, which may return null. Equality
 * walks the five clauses in order through each clause's eq and treats two missing optional clauses
 * as equal. The hash is combined once and cached in hash.
 */
using System;

namespace elmevio.odl_sql.sql.types
{
public class SqlCore : schema.runtime.datatypes.ImmObject
{
   // Implementation: smart constructors

   private const int TYPE_HASH  =  -309665171;

   /// <summary>
   /// Cache for GetHashCode, where zero means not yet computed. Each instance made by a set
   /// function starts at zero again.
   /// </summary>
   private int hash; // For memoizing the hash code

   // Implementation: class/record representation

   private readonly elmevio.odl_sql.sql.types.SelectList/*!*/ list;
   private readonly elmevio.odl_sql.sql.types.FromClause/*!*/ from;
   private readonly elmevio.odl_sql.sql.types.PredicateList/*!*/ where;
   /// <summary>
   /// Null means the query has no hierarchy clause, and the same holds for groupBy below.
   /// </summary>
   private readonly elmevio.odl_sql.sql.types.HierarchyClause hierarchy;
   private readonly elmevio.odl_sql.sql.types.GroupByClause groupBy;

   // Private implementation:
   private SqlCore(SelectList/*!*/ list, FromClause/*!*/ from, PredicateList/*!*/ where, HierarchyClause hierarchy, GroupByClause groupBy) { this.list = list; this.from = from; this.where = where; this.hierarchy = hierarchy; this.groupBy = groupBy; this.hash = 0; }

   // Constructor function:
   static public SqlCore/*!*/ 
   create(SelectList/*!*/ list, FromClause/*!*/ from, PredicateList/*!*/ where, HierarchyClause hierarchyOrNull, GroupByClause groupByOrNull) {

      schema.runtime.err.SchemaException.ensure(list != null);

      schema.runtime.err.SchemaException.ensure(from != null);

      schema.runtime.err.SchemaException.ensure(where != null);

      // The optional clauses pass through unchecked, so null for either one gives a valid core.
      return new SqlCore(list, from, where, hierarchyOrNull, groupByOrNull);

   }



   // Accessor function:
   public virtual elmevio.odl_sql.sql.types.SelectList/*!*/ 
      getList() { return list; }

   // Accessor function:
   public virtual elmevio.odl_sql.sql.types.FromClause/*!*/ 
      getFrom() { return from; }

   // Accessor function:
   public virtual elmevio.odl_sql.sql.types.PredicateList/*!*/ 
      getWhere() { return where; }

   // Accessor function:
   public virtual elmevio.odl_sql.sql.types.HierarchyClause 
   tryGetHierarchy() { return hierarchy; }
   // Accessor function:
   public virtual elmevio.odl_sql.sql.types.GroupByClause 
   tryGetGroupBy() { return groupBy; }

   // Standard functions:
   public virtual elmevio.odl_sql.sql.types.SqlCore/*!*/ 
   setList(SelectList/*!*/ list) {

      // Required clauses cannot be removed: setList, setFrom and setWhere reject null.
      // setHierarchy and setGroupBy accept null and use it to drop a clause.
      schema.runtime.err.SchemaException.ensure(list != null);

      return new SqlCore(list, this.from, this.where, this.hierarchy, this.groupBy);

   }


   // Standard functions:
   public virtual elmevio.odl_sql.sql.types.SqlCore/*!*/ 
   setFrom(FromClause/*!*/ from) {

      schema.runtime.err.SchemaException.ensure(from != null);

      return new SqlCore(this.list, from, this.where, this.hierarchy, this.groupBy);

   }


   // Standard functions:
   public virtual elmevio.odl_sql.sql.types.SqlCore/*!*/ 
   setWhere(PredicateList/*!*/ where) {

      schema.runtime.err.SchemaException.ensure(where != null);

      return new SqlCore(this.list, this.from, where, this.hierarchy, this.groupBy);

   }


   // Standard functions:
   public virtual elmevio.odl_sql.sql.types.SqlCore/*!*/ 
   setHierarchy(HierarchyClause hierarchyOrNull) {

      // Passing null yields a core with no hierarchy clause. The other four clause references are
      // passed on, so they are shared with this instance.
      return new SqlCore(this.list, this.from, this.where, hierarchyOrNull, this.groupBy);

   }


   // Standard functions:
   public virtual elmevio.odl_sql.sql.types.SqlCore/*!*/ 
   setGroupBy(GroupByClause groupByOrNull) {

      return new SqlCore(this.list, this.from, this.where, this.hierarchy, groupByOrNull);

   }


   // Infrastructural help functions:
   public override bool 
   Equals(Object/*!*/ obj) {

      // A null or differently typed obj fails the is test, so Equals returns false without calling
      // eq.
      return obj is SqlCore/*!*/ && this.eq((SqlCore/*!*/) obj);

   }
   public virtual bool 
   eq(SqlCore/*!*/ obj) {

      if (obj == null) return false;
      if (this == obj) return true;
      // The && chain stops at the first clause that differs, so later clauses are not compared.
      return
        eqList(this, obj) && eqFrom(this, obj) && eqWhere(this, obj) && eqHierarchy(this, obj) && eqGroupBy(this, obj);

   }
   // Infrastructural help functions:
   static private bool 
   eqList(SqlCore/*!*/ o1, SqlCore/*!*/ o2) { SelectList/*!()*/ o1List = o1.getList(), o2List = o2.getList(); return o1List == null ? o2List == null : o1List.eq(o2List); }

   // Infrastructural help functions:
   static private bool 
   eqFrom(SqlCore/*!*/ o1, SqlCore/*!*/ o2) { FromClause/*!()*/ o1From = o1.getFrom(), o2From = o2.getFrom(); return o1From == null ? o2From == null : o1From.eq(o2From); }

   // Infrastructural help functions:
   static private bool 
   eqWhere(SqlCore/*!*/ o1, SqlCore/*!*/ o2) { PredicateList/*!()*/ o1Where = o1.getWhere(), o2Where = o2.getWhere(); return o1Where == null ? o2Where == null : o1Where.eq(o2Where); }

   // Infrastructural help functions:
   static private bool 
   eqHierarchy(SqlCore/*!*/ o1, SqlCore/*!*/ o2) { HierarchyClause o1Hierarchy = o1.tryGetHierarchy(), o2Hierarchy = o2.tryGetHierarchy(); return o1Hierarchy == null ? o2Hierarchy == null : o1Hierarchy.eq(o2Hierarchy); }

   // Infrastructural help functions:
   static private bool 
   eqGroupBy(SqlCore/*!*/ o1, SqlCore/*!*/ o2) { GroupByClause o1GroupBy = o1.tryGetGroupBy(), o2GroupBy = o2.tryGetGroupBy(); return o1GroupBy == null ? o2GroupBy == null : o1GroupBy.eq(o2GroupBy); }

   // Standard functions:
   public override System.String/*!*/ 
   ToString() {

      java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         buf.append("list="); buf.append((Object) this.getList()); buf.append(", ");
         buf.append("from="); buf.append((Object) this.getFrom()); buf.append(", ");
         buf.append("where="); buf.append((Object) this.getWhere()); buf.append(", ");
         // The optional clauses are appended even when they are absent, so the hierarchy= and
         // groupBy= keys always appear in the text.
         buf.append("hierarchy="); buf.append((Object) this.tryGetHierarchy()); buf.append(", ");
         buf.append("groupBy="); buf.append((Object) this.tryGetGroupBy()); 
         buf.append("}");
      return buf.ToString();

   }


   // Standard functions:
   public override int 
   GetHashCode() {

      if (this.hash == 0) {
         int h = TYPE_HASH;
            // Each clause adds its own constant before the XOR. A missing optional clause
            // contributes that constant alone, the same as a present clause whose hash is zero.
            h = h ^ (list.GetHashCode() + -605876754)
                  ^ (from.GetHashCode() + -606046982)
                  ^ (where.GetHashCode() + -1592194665)
                  ^ ((hierarchy != null ? (hierarchy.GetHashCode() + -1416100123) : -1416100123))
                  ^ ((groupBy != null ? (groupBy.GetHashCode() + -2110243866) : -2110243866));
         // A combined value of zero becomes TYPE_HASH, so the cache check above never mistakes a
         // computed hash for an unset one.
         this.hash = (h == 0) ? TYPE_HASH : h;
      }
      return this.hash;
   }

   // Clone.
   public new virtual Object 
   MemberwiseClone() {
      // ObjectImpl.clone runs first and its result is discarded. The base call then makes the
      // shallow copy, so the clone shares every clause object with this instance.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
   }

}
}
