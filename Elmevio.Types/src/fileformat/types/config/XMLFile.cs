/*
 * Holds an immutable pair of strings, uri and xsd, and connects it to the schema runtime. create
 * and the set methods check both strings with SchemaException.ensure against null and return new
 * instances, so an existing value never changes. FieldTraverser reads the two strings by index as
 * string simple values. Constr and FieldConstr build an instance field by field in index order and
 * hand it over through dispose, which calls create and so applies the same null checks. Equality
 * compares string contents, and the hash code is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XMLFile : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XMLFile";

    static XMLFile() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = -1227232749;

    /// <summary>
    /// Cache for GetHashCode, where 0 means not yet computed; uri and xsd are readonly, so the
    /// cached value stays valid.
    /// </summary>
    private int hash;

    private readonly string uri;

    private readonly string xsd;

    /// <summary>
    /// Performs no null checks itself. Callers in this class reach it only after create or a set
    /// method has checked the new string, while the other string is copied from an instance that
    /// already passed those checks.
    /// </summary>
    private XMLFile(string uri, string xsd) {
      hash = 0;
      this.uri = uri;
      this.xsd = xsd;
    }

    /// <summary>
    /// Both arguments must be non-null; an empty string passes both checks.
    /// </summary>
    public static elmevio.fileformat.types.config.XMLFile create(string uri, string xsd) {
      schema.runtime.err.SchemaException.ensure(uri != null);
      schema.runtime.err.SchemaException.ensure(xsd != null);
      return new XMLFile(uri, xsd);
    }

    public virtual string getUri() {
      return uri;
    }

    public virtual string getXsd() {
      return xsd;
    }

    /// <summary>
    /// Returns a new instance with uri replaced and xsd carried over; the receiver is left as it
    /// was.
    /// </summary>
    public virtual elmevio.fileformat.types.config.XMLFile setUri(string uri) {
      schema.runtime.err.SchemaException.ensure(uri != null);
      return new XMLFile(uri, xsd);
    }

    /// <summary>
    /// Mirror of setUri: only xsd is checked and replaced.
    /// </summary>
    public virtual elmevio.fileformat.types.config.XMLFile setXsd(string xsd) {
      schema.runtime.err.SchemaException.ensure(xsd != null);
      return new XMLFile(uri, xsd);
    }

    public override bool Equals(object obj) {
      return obj is XMLFile && eq((XMLFile) obj);
    }

    /// <summary>
    /// Returns false on null and true on the same reference, then requires both strings to match.
    /// </summary>
    public virtual bool eq(XMLFile obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqUri(this, obj) && eqXsd(this, obj);
    }

    /// <summary>
    /// Compares by content through StringImpl.equals rather than by reference, so equal strings
    /// built separately still match; null is handled on both sides without relying on create's
    /// checks.
    /// </summary>
    private static bool eqUri(elmevio.fileformat.types.config.XMLFile o1, elmevio.fileformat.types.config.XMLFile o2) {
      string uri1 = o1.getUri();
      string uri2 = o2.getUri();
      if (uri1 == null) {
        return uri2 == null;
      }
      return uri2 != null && com.ms.vjsharp.lang.StringImpl.equals(uri1, (object) uri2);
    }

    /// <summary>
    /// Same content comparison as eqUri, for xsd.
    /// </summary>
    private static bool eqXsd(elmevio.fileformat.types.config.XMLFile o1, elmevio.fileformat.types.config.XMLFile o2) {
      string xsd1 = o1.getXsd();
      string xsd2 = o2.getXsd();
      if (xsd1 == null) {
        return xsd2 == null;
      }
      return xsd2 != null && com.ms.vjsharp.lang.StringImpl.equals(xsd1, (object) xsd2);
    }

    /// <summary>
    /// For example, create("a.xml", "a.xsd") prints as {uri=a.xml, xsd=a.xsd}, with no quoting or
    /// escaping of the strings.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("uri=");
      buffer.append(getUri());
      buffer.append(", ");
      buffer.append("xsd=");
      buffer.append(getXsd());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each string's StringImpl.hashCode, plus a fixed offset, into TYPE_HASH. uri and xsd use
    /// different offsets, so swapping the two strings generally changes the hash.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(uri) + 1227390492;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(xsd) + 1227393401;
        // A computed 0 is replaced by TYPE_HASH, so the cache flag stays meaningful and the hash
        // is not recomputed on each call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new XMLFile.FieldTraverser(this);
    }

    public static XMLFile.Constr constructor() {
      return new XMLFile.Constr();
    }

    /// <summary>
    /// Collects the two strings for a build driven by the runtime, in order: asUntyped,
    /// nextFieldConstr for uri, nextFieldConstr for xsd, done, then dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Number of field constructors handed out, from 0 to 2; next - 1 names the field whose
      /// SimpleConstr is still open.
      /// </summary>
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr uriConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr xsdConstrOrNull;

      /// <summary>
      /// Both stay null until disposePrevious reads them. done makes sure both have been read
      /// before dispose passes them to create.
      /// </summary>
      private string uriVal;

      private string xsdVal;

      public Constr() {
        next = 0;
        isDone = false;
        uriConstrOrNull = null;
        xsdConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XMLFile.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Refuses to build until done has run, then calls create, which rejects a null string.
      /// </summary>
      public virtual XMLFile dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return XMLFile.create(uriVal, xsdVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.XMLFile.Constr owner;

        /// <summary>
        /// Closes the last handed-out field constructor, stores its string and clears the
        /// reference. It does nothing before the first field and throws if next - 1 is outside
        /// 0..1.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.uriConstrOrNull);
              owner.uriVal = owner.uriConstrOrNull.dispose().asString();
              owner.uriConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.xsdConstrOrNull);
              owner.xsdVal = owner.xsdConstrOrNull.dispose().asString();
              owner.xsdConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call returns the uri constructor and sets next to 1. The second call
        /// stores uri, returns the xsd constructor and sets next to 2. A third call stores xsd and
        /// then throws, because there is no field 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.uriConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.uriConstrOrNull;
              break;
            case 1 :
              owner.xsdConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.xsdConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skipping a field of either kind ends in a SchemaException, so both strings have to be
        /// supplied.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Rejects a repeated done and any call made before both fields were handed out. It then
        /// stores xsd before marking the build finished.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(XMLFile.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view by field index, with 0 for uri and 1 for xsd; other indexes throw. Each
    /// tryGetField call creates a new child traverser bound to this view.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.XMLFile obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new XMLFile.FieldTraverser.UriTraverser(this);
            break;
          case 1 :
            result = new XMLFile.FieldTraverser.XsdTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, so both strings are always reported as explicitly present.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(XMLFile obj) {
        this.obj = obj;
      }

      public class UriTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.XMLFile.FieldTraverser owner;

        /// <summary>
        /// Wraps the current uri in a string SimpleVal on each call, reaching the instance through
        /// the owning FieldTraverser.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getUri());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UriTraverser(XMLFile.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class XsdTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.XMLFile.FieldTraverser owner;

        /// <summary>
        /// Same as UriTraverser, for xsd.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getXsd());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public XsdTraverser(XMLFile.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
