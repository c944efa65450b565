using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class WordyLang : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1378070243;

    private static readonly WordyLang CONST_PL = new WordyLang(0);

    private static readonly WordyLang CONST_EN = new WordyLang(1);

    private static readonly WordyLang CONST_FR = new WordyLang(2);

    private static readonly WordyLang CONST_DE = new WordyLang(3);

    private readonly int variant;

    private WordyLang(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.WordyLang createPl() {
      return CONST_PL;
    }

    public static elmevio.reportschema.document.WordyLang createEn() {
      return CONST_EN;
    }

    public static elmevio.reportschema.document.WordyLang createFr() {
      return CONST_FR;
    }

    public static elmevio.reportschema.document.WordyLang createDe() {
      return CONST_DE;
    }

    public virtual void match() {
      if (!isPl() && !isEn() && !isFr() && !isDe()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isPl() {
      return variant == 0;
    }

    public virtual bool isEn() {
      return variant == 1;
    }

    public virtual bool isFr() {
      return variant == 2;
    }

    public virtual bool isDe() {
      return variant == 3;
    }

    public override string ToString() {
      string name;
      if (isPl()) {
        name = "pl";
      } else if (isEn()) {
        name = "en";
      } else if (isFr()) {
        name = "fr";
      } else if (isDe()) {
        name = "de";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(WordyLang obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is WordyLang && eq((WordyLang) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
