/*
 * Enumeration of four message kinds: appInfo, query, exprError and mnemonicCollision. Each is a
 * shared singleton created once, with tags 0 to 3. The create methods return those instances, the
 * is methods test the tag, and ToString maps each tag to its lowercase label. Equality and hash
 * depend only on the tag.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.log.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class InfoMsgType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1039981997;

    private static readonly InfoMsgType CONST_APPINFO = new InfoMsgType(0);

    private static readonly InfoMsgType CONST_QUERY = new InfoMsgType(1);

    private static readonly InfoMsgType CONST_EXPRERROR = new InfoMsgType(2);

    private static readonly InfoMsgType CONST_MNEMONICCOLLISION = new InfoMsgType(3);

    private readonly int variant;

    /// <summary>
    /// Private, so the four constants are the only instances.
    /// </summary>
    private InfoMsgType(int variant) {
      this.variant = variant;
    }

    public static elmevio.log.types.InfoMsgType createAppInfo() {
      return CONST_APPINFO;
    }

    public static elmevio.log.types.InfoMsgType createQuery() {
      return CONST_QUERY;
    }

    public static elmevio.log.types.InfoMsgType createExprError() {
      return CONST_EXPRERROR;
    }

    public static elmevio.log.types.InfoMsgType createMnemonicCollision() {
      return CONST_MNEMONICCOLLISION;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when the tag is none of 0 to 3.
    /// </summary>
    public virtual void match() {
      if (!isAppInfo() && !isQuery() && !isExprError() && !isMnemonicCollision()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isAppInfo() {
      return variant == 0;
    }

    public virtual bool isQuery() {
      return variant == 1;
    }

    public virtual bool isExprError() {
      return variant == 2;
    }

    public virtual bool isMnemonicCollision() {
      return variant == 3;
    }

    public override string ToString() {
      string name;
      if (isAppInfo()) {
        name = "appInfo";
      } else if (isQuery()) {
        name = "query";
      } else if (isExprError()) {
        name = "exprError";
      } else if (isMnemonicCollision()) {
        name = "mnemonicCollision";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares tags only. A null argument gives false.
    /// </summary>
    public virtual bool eq(InfoMsgType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is InfoMsgType && eq((InfoMsgType) obj);
    }

    public override int GetHashCode() {
      // Not cached. + binds tighter than ^, so appInfo (tag 0) gives 1601 ^ TYPE_HASH. query (tag
      // 1) gives (1 * -78 + 1601) ^ TYPE_HASH = 1523 ^ TYPE_HASH, and mnemonicCollision (tag 3)
      // gives 1373 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
