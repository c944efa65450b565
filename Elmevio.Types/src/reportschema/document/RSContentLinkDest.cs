/*
 * Represents a link destination as an immutable choice between two variants: variant 0 is an
 * external ExprWithId and variant 1 is a RepositoryLink, held in one object field tagged by
 * variant. The factory methods set the tag, the is methods test it, and the as methods check it
 * before casting. Constr, through ChoiceConstr, builds a value once a variant name has been picked
 * and that variant's constructor has finished. ChoiceTraverser reports the same variant names and
 * payload for traversal.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSContentLinkDest : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSContentLinkDest";

    static RSContentLinkDest() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -1797035820;

    private int hash;

    /// <summary>
    /// 0 for external, 1 for repository; the private constructor is called only from createExternal
    /// and createRepository, so no other tag is produced here.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// The payload must be non-null whichever variant is chosen.
    /// </summary>
    private RSContentLinkDest(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSContentLinkDest createExternal(elmevio.reportschema.document.ExprWithId value) {
      return new RSContentLinkDest(0, value);
    }

    public static elmevio.reportschema.document.RSContentLinkDest createRepository(elmevio.reportschema.document.RepositoryLink value) {
      return new RSContentLinkDest(1, value);
    }

    /// <summary>
    /// Builds the RepositoryLink from a destination path and link parameters first, then wraps it
    /// as the repository variant.
    /// </summary>
    public static elmevio.reportschema.document.RSContentLinkDest mkRepository(elmevio.reportschema.document.ReposedReportPath destRep, elmevio.reportschema.document.RSLinkParams @params) {
      return createRepository(elmevio.reportschema.document.RepositoryLink.create(destRep, @params));
    }

    public virtual bool isExternal() {
      return variant == 0;
    }

    /// <summary>
    /// The tag is checked before the cast, so calling this on a repository destination fails the
    /// ensure check and never reaches the cast.
    /// </summary>
    public virtual elmevio.reportschema.document.ExprWithId asExternal() {
      schema.runtime.err.SchemaException.ensure(isExternal());
      return (elmevio.reportschema.document.ExprWithId) value;
    }

    public virtual bool isRepository() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.document.RepositoryLink asRepository() {
      schema.runtime.err.SchemaException.ensure(isRepository());
      return (elmevio.reportschema.document.RepositoryLink) value;
    }

    /// <summary>
    /// Throws the exception built by Err.errM for any tag other than the two known variants.
    /// </summary>
    public virtual void match() {
      if (!isExternal() && !isRepository()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the checked accessor of whichever variant is set; as in match, an unknown tag throws
    /// the exception built by Err.errM.
    /// </summary>
    public virtual void matchUnpack() {
      if (isExternal()) {
        asExternal();
      } else if (isRepository()) {
        asRepository();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Prints the variant name followed by the payload in parentheses, as in external(...) or
    /// repository(...).
    /// </summary>
    public override string ToString() {
      string name;
      if (isExternal()) {
        name = new java.lang.StringBuffer().append("external(").append((object) asExternal()).append(")").ToString();
      } else if (isRepository()) {
        name = new java.lang.StringBuffer().append("repository(").append((object) asRepository()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal only when both the tag and the payload match, with the payload compared by Equals.
    /// </summary>
    public virtual bool eq(RSContentLinkDest obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSContentLinkDest && eq((RSContentLinkDest) obj);
    }

    /// <summary>
    /// Cached like the link's hash. The seed depends only on the tag: 1601 for variant 0 and
    /// 1*(1-79)+1601 = 1523 for variant 1. It is then xored with the payload's hash, and a zero
    /// result is replaced by TYPE_HASH so the cache test keeps working.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSContentLinkDest.ChoiceTraverser(this);
    }

    public static RSContentLinkDest.Constr constructor() {
      return new RSContentLinkDest.Constr();
    }

    /// <summary>
    /// chosen stays -1 until a variant name is picked, then becomes 0 or 1 and tells done which
    /// sub-constructor to read; resultOrNull is filled by done.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.reportschema.document.ExprWithId.Constr externalConstr;

      private elmevio.reportschema.document.RepositoryLink.Constr repositoryConstr;

      private elmevio.reportschema.document.RSContentLinkDest resultOrNull;

      public Constr() {
        chosen = -1;
        externalConstr = null;
        repositoryConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSContentLinkDest.Constr.ChoiceConstr(this);
      }

      public virtual RSContentLinkDest dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.RSContentLinkDest.Constr owner;

        /// <summary>
        /// The chosen == -1 check allows one variant per constructor. The name must be exactly
        /// "external" or "repository", and any other name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "external")) {
            owner.chosen = 0;
            owner.externalConstr = elmevio.reportschema.document.ExprWithId.constructor();
            result = owner.externalConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "repository")) {
            owner.chosen = 1;
            owner.repositoryConstr = elmevio.reportschema.document.RepositoryLink.constructor();
            result = owner.repositoryConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every call is rejected here; both variants carry a payload and are built only through
        /// typedVariantConstr.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Builds the result from the chosen sub-constructor. A second done fails the null check on
        /// resultOrNull, and done with no variant chosen reaches the default case and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.RSContentLinkDest.createExternal(owner.externalConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.document.RSContentLinkDest.createRepository(owner.repositoryConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSContentLinkDest.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.RSContentLinkDest obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isExternal()) {
          value = obj.asExternal();
        } else if (obj.isRepository()) {
          value = obj.asRepository();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same names that typedVariantConstr accepts.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isExternal()) {
          name = "external";
        } else if (obj.isRepository()) {
          name = "repository";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSContentLinkDest obj) {
        this.obj = obj;
      }
    }
  }
}
