/*
 * Models an SQL search condition as a tagged union of eleven forms, tags 0 to 10. The forms are a
 * plain SqlExpr, negation of another Predicate, conjunction and alternative over a PredicateList,
 * and comparision, stringLike, between, checkNull, belongsTo, exists and cmpMany, each carried by
 * its own payload type. Negation, conjunction and alternative hold further predicates, so values
 * form trees. eq, GetHashCode and ToString recurse into those trees through the payload's own
 * methods. The create* factories wrap a ready payload, the mk* helpers first build the payload
 * from its parts, and each as* accessor checks the tag before casting.
 */
using System;

using schema.runtime.@internal.datatypes;

using ocean.common;

using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.datatypes;





namespace elmevio.odl_sql.sql.types {

  public class Predicate : ImmObject {
    private const int TYPE_HASH = 655935895;

    /// <summary>
    /// Cached hash, 0 until GetHashCode first runs and never 0 afterwards.
    /// </summary>
    private int hash;

    /// <summary>
    /// Tag set by the factory; the is* methods compare it against 0 to 10, and the as* accessors
    /// cast value according to it.
    /// </summary>
    private readonly int variant;
    private readonly Object value;

    /// <summary>
    /// Private, so instances are built through the create* factories; a null payload fails this
    /// check before any field is set.
    /// </summary>
    private Predicate(int variant, Object value) {
      this.hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static Predicate createExpr(SqlExpr value) {
      Predicate val = new Predicate(0, value);
      return (val);
    }

    /// <summary>
    /// Stores the given Predicate as tag 1 without simplifying, so negating a negation keeps two
    /// nested levels.
    /// </summary>
    public static Predicate createNegation(Predicate value) {
      Predicate val = new Predicate(1, value);
      return (val);
    }

    /// <summary>
    /// Tags 2 and 3 both carry a PredicateList. Only the tag tells a conjunction from an
    /// alternative, so eq and GetHashCode keep them apart even when the lists are equal.
    /// </summary>
    public static Predicate createConjunction(PredicateList value) {
      Predicate val = new Predicate(2, value);
      return (val);
    }

    public static Predicate createAlternative(PredicateList value) {
      Predicate val = new Predicate(3, value);
      return (val);
    }

    public static Predicate createComparision(CmpPredicate value) {
      Predicate val = new Predicate(4, value);
      return (val);
    }

    public static Predicate createStringLike(LikePredicate value) {
      Predicate val = new Predicate(5, value);
      return (val);
    }

    public static Predicate createBetween(BetweenPredicate value) {
      Predicate val = new Predicate(6, value);
      return (val);
    }

    public static Predicate createCheckNull(CheckNullPredicate value) {
      Predicate val = new Predicate(7, value);
      return (val);
    }

    public static Predicate createBelongsTo(InPredicate value) {
      Predicate val = new Predicate(8, value);
      return (val);
    }

    public static Predicate createExists(RestrictedSelectStmt value) {
      Predicate val = new Predicate(9, value);
      return (val);
    }

    public static Predicate createCmpMany(CmpManyPredicate value) {
      Predicate val = new Predicate(10, value);
      return (val);
    }

    /// <summary>
    /// Builds the CmpPredicate through CmpPredicate.create and wraps it as tag 4. This method
    /// checks nothing about the parts beyond the non-null payload.
    /// </summary>
    public static Predicate mkComparision(SqlExpr expr1, SqlExpr expr2, CmpKind cmpKind) {
      Predicate val = createComparision(CmpPredicate.create(expr1, expr2, cmpKind));
      return (val);
    }

    public static Predicate mkStringLike(SqlExpr stringExpr, System.String match, System.String escapeCharOrNull, System.Boolean not) {
      Predicate val = createStringLike(LikePredicate.create(stringExpr, match, escapeCharOrNull, not));
      return (val);
    }

    public static Predicate mkBetween(SqlExpr expr, SqlExpr lowBound, SqlExpr highBound, System.Boolean not) {
      Predicate val = createBetween(BetweenPredicate.create(expr, lowBound, highBound, not));
      return (val);
    }

    public static Predicate mkCheckNull(SqlExpr expr, System.Boolean not) {
      Predicate val = createCheckNull(CheckNullPredicate.create(expr, not));
      return (val);
    }

    public static Predicate mkBelongsTo(SqlExpr expr, InPredicateSetExpr targetSet, System.Boolean not) {
      Predicate val = createBelongsTo(InPredicate.create(expr, targetSet, not));
      return (val);
    }

    /// <summary>
    /// Takes a QueryExpr and wraps it through RestrictedSelectStmt.create first; mkCmpMany instead
    /// takes a ready RestrictedSelectStmt.
    /// </summary>
    public static Predicate mkExists(QueryExpr queryExpr) {
      Predicate val = createExists(RestrictedSelectStmt.create(queryExpr));
      return (val);
    }

    public static Predicate mkCmpMany(SqlExpr expr, RestrictedSelectStmt subQuery, CmpKind cmpKind, CmpManyKind kind) {
      Predicate val = createCmpMany(CmpManyPredicate.create(expr, subQuery, cmpKind, kind));
      return (val);
    }

    public virtual System.Boolean isExpr() {
      System.Boolean val = variant == 0;
      return (val);
    }

    /// <summary>
    /// Each as* accessor first requires its tag through SchemaException.ensure, so asking for the
    /// wrong form fails there rather than at the cast.
    /// </summary>
    public virtual SqlExpr asExpr() {
      SchemaException.ensure(isExpr());
      SqlExpr val = (SqlExpr)value;
      return (val);
    }

    public virtual System.Boolean isNegation() {
      System.Boolean val = variant == 1;
      return (val);
    }

    public virtual Predicate asNegation() {
      SchemaException.ensure(isNegation());
      Predicate val = (Predicate)value;
      return (val);
    }

    public virtual System.Boolean isConjunction() {
      System.Boolean val = variant == 2;
      return (val);
    }

    public virtual PredicateList asConjunction() {
      SchemaException.ensure(isConjunction());
      PredicateList val = (PredicateList)value;
      return (val);
    }

    public virtual System.Boolean isAlternative() {
      System.Boolean val = variant == 3;
      return (val);
    }

    public virtual PredicateList asAlternative() {
      SchemaException.ensure(isAlternative());
      PredicateList val = (PredicateList)value;
      return (val);
    }

    public virtual System.Boolean isComparision() {
      System.Boolean val = variant == 4;
      return (val);
    }

    public virtual CmpPredicate asComparision() {
      SchemaException.ensure(isComparision());
      CmpPredicate val = (CmpPredicate)value;
      return (val);
    }

    public virtual System.Boolean isStringLike() {
      System.Boolean val = variant == 5;
      return (val);
    }

    public virtual LikePredicate asStringLike() {
      SchemaException.ensure(isStringLike());
      LikePredicate val = (LikePredicate)value;
      return (val);
    }

    public virtual System.Boolean isBetween() {
      System.Boolean val = variant == 6;
      return (val);
    }

    public virtual BetweenPredicate asBetween() {
      SchemaException.ensure(isBetween());
      BetweenPredicate val = (BetweenPredicate)value;
      return (val);
    }

    public virtual System.Boolean isCheckNull() {
      System.Boolean val = variant == 7;
      return (val);
    }

    public virtual CheckNullPredicate asCheckNull() {
      SchemaException.ensure(isCheckNull());
      CheckNullPredicate val = (CheckNullPredicate)value;
      return (val);
    }

    public virtual System.Boolean isBelongsTo() {
      System.Boolean val = variant == 8;
      return (val);
    }

    public virtual InPredicate asBelongsTo() {
      SchemaException.ensure(isBelongsTo());
      InPredicate val = (InPredicate)value;
      return (val);
    }

    public virtual System.Boolean isExists() {
      System.Boolean val = variant == 9;
      return (val);
    }

    public virtual RestrictedSelectStmt asExists() {
      SchemaException.ensure(isExists());
      RestrictedSelectStmt val = (RestrictedSelectStmt)value;
      return (val);
    }

    public virtual System.Boolean isCmpMany() {
      System.Boolean val = variant == 10;
      return (val);
    }

    public virtual CmpManyPredicate asCmpMany() {
      SchemaException.ensure(isCmpMany());
      CmpManyPredicate val = (CmpManyPredicate)value;
      return (val);
    }

    /// <summary>
    /// Returns and unpacks nothing; it only throws Err.errM(this) when the tag is outside 0 to 10.
    /// </summary>
    public virtual void match() {
      if (isExpr()) {
      }
      else if (isNegation()) {
      }
      else if (isConjunction()) {
      }
      else if (isAlternative()) {
      }
      else if (isComparision()) {
      }
      else if (isStringLike()) {
      }
      else if (isBetween()) {
      }
      else if (isCheckNull()) {
      }
      else if (isBelongsTo()) {
      }
      else if (isExists()) {
      }
      else if (isCmpMany()) {
      }
      else {
        throw Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor for the current tag, so its tag check and cast execute, and discards the
    /// result; a tag outside 0 to 10 throws Err.errM(this).
    /// </summary>
    public virtual void matchUnpack() {
      if (isExpr()) {
        asExpr();
      }
      else if (isNegation()) {
        asNegation();
      }
      else if (isConjunction()) {
        asConjunction();
      }
      else if (isAlternative()) {
        asAlternative();
      }
      else if (isComparision()) {
        asComparision();
      }
      else if (isStringLike()) {
        asStringLike();
      }
      else if (isBetween()) {
        asBetween();
      }
      else if (isCheckNull()) {
        asCheckNull();
      }
      else if (isBelongsTo()) {
        asBelongsTo();
      }
      else if (isExists()) {
        asExists();
      }
      else if (isCmpMany()) {
        asCmpMany();
      }
      else {
        throw Err.errM(this);
      }
    }

    /// <summary>
    /// Prints the form name around the payload's own text, recursing through nested predicates. For
    /// example, a conjunction of two expressions prints as conjunction([expr(...), expr(...)]),
    /// with the brackets coming from PredicateList.ToString.
    /// </summary>
    public override System.String ToString() {
      System.String val = null;
      if (isExpr()) {
        SqlExpr expr = asExpr();
        System.String text = ("expr(" + expr + ")");
        val = text;
      }
      else if (isNegation()) {
        Predicate negation = asNegation();
        System.String text = ("negation(" + negation + ")");
        val = text;
      }
      else if (isConjunction()) {
        PredicateList conjunction = asConjunction();
        System.String text = ("conjunction(" + conjunction + ")");
        val = text;
      }
      else if (isAlternative()) {
        PredicateList alternative = asAlternative();
        System.String text = ("alternative(" + alternative + ")");
        val = text;
      }
      else if (isComparision()) {
        CmpPredicate comparision = asComparision();
        System.String text = ("comparision(" + comparision + ")");
        val = text;
      }
      else if (isStringLike()) {
        LikePredicate stringLike = asStringLike();
        System.String text = ("stringLike(" + stringLike + ")");
        val = text;
      }
      else if (isBetween()) {
        BetweenPredicate between = asBetween();
        System.String text = ("between(" + between + ")");
        val = text;
      }
      else if (isCheckNull()) {
        CheckNullPredicate checkNull = asCheckNull();
        System.String text = ("checkNull(" + checkNull + ")");
        val = text;
      }
      else if (isBelongsTo()) {
        InPredicate belongsTo = asBelongsTo();
        System.String text = ("belongsTo(" + belongsTo + ")");
        val = text;
      }
      else if (isExists()) {
        RestrictedSelectStmt exists = asExists();
        System.String text = ("exists(" + exists + ")");
        val = text;
      }
      else if (isCmpMany()) {
        CmpManyPredicate cmpMany = asCmpMany();
        System.String text = ("cmpMany(" + cmpMany + ")");
        val = text;
      }
      else {
        throw SchemaException.err();
      }
      return (val);
    }

    /// <summary>
    /// A null argument gives false, and the same instance gives true. Otherwise tags must match and
    /// the payloads must be Equals. For nested forms that calls Predicate.Equals or
    /// PredicateList.Equals, so the comparison walks the whole tree.
    /// </summary>
    public virtual System.Boolean eq(Predicate obj) {
      System.Boolean val = false;
      if (obj == null) {
        val = false;
      }
      else if (this == obj) {
        val = true;
      }
      else if (variant == obj.variant) {
        System.Boolean sameValue;
        if (value == null) {
          if (obj.value != null) {
            sameValue = false;
          }
          else {
            sameValue = true;
          }
        }
        else if (obj.value == null || !value.Equals(obj.value)) {
          sameValue = false;
        }
        else {
          sameValue = true;
        }
        val = sameValue;
      }
      else {
        val = false;
      }
      return (val);
    }

    public override System.Boolean Equals(System.Object obj) {
      System.Boolean val = false;
      if (obj is Predicate && eq((Predicate)obj)) {
        val = true;
      }
      else {
        val = false;
      }
      return (val);
    }

    /// <summary>
    /// XORs the tag base variant * (variant - 79) + 1601 with the payload hash. For a negation,
    /// that payload hash is the child Predicate's own cached hash. Worked bases: tag 0 gives 1601,
    /// tag 1 gives 1 * -78 + 1601 = 1523, and tag 10 gives 10 * -69 + 1601 = 911. A result of 0 is
    /// stored as TYPE_HASH so 0 keeps meaning not computed.
    /// </summary>
    public override System.Int32 GetHashCode() {
      System.Int32 val = 0;
      if (hash == 0) {
        val = variant * (variant - 79) + 1601;
        if (value != null) {
          System.Int32 valueHash;
          if (value is System.String) {
            valueHash = com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value);
          }
          else {
            valueHash = value.GetHashCode();
          }
          val = val ^ valueHash;
        }
        else {
          val ^= TYPE_HASH;
        }
        hash = val != 0 ? val : TYPE_HASH;
      }
      return (hash);
    }

    /// <summary>
    /// Hides Object.MemberwiseClone with a public method; the shallow copy shares the payload, the
    /// tag and the cached hash.
    /// </summary>
    public virtual System.Object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      System.Object val = base.MemberwiseClone();
      return (val);
    }
  }
}
