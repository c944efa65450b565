using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSCondSel : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -942318505;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private RSCondSel(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSCondSel createNormal(elmevio.reportschema.document.RSNormalCondSel value) {
      return new RSCondSel(0, value);
    }

    public static elmevio.reportschema.document.RSCondSel createGrid(elmevio.reportschema.document.RSGridCondSel value) {
      return new RSCondSel(1, value);
    }

    public static elmevio.reportschema.document.RSCondSel createGridCells(elmevio.reportschema.document.RSGridCondSel value) {
      return new RSCondSel(2, value);
    }

    public static elmevio.reportschema.document.RSCondSel createTable(elmevio.reportschema.document.RSTableCondSel value) {
      return new RSCondSel(3, value);
    }

    public static elmevio.reportschema.document.RSCondSel createIter(elmevio.reportschema.document.RSIterCondSel value) {
      return new RSCondSel(4, value);
    }

    public static elmevio.reportschema.document.RSCondSel mkNormal(elmevio.reportschema.document.RSSelPtr begin, elmevio.reportschema.document.RSSelPtr end) {
      return createNormal(elmevio.reportschema.document.RSNormalCondSel.create(begin, end));
    }

    public static elmevio.reportschema.document.RSCondSel mkGrid(int pos, elmevio.reportschema.document.RSGridSelPtr begin, elmevio.reportschema.document.RSGridSelPtr end) {
      return createGrid(elmevio.reportschema.document.RSGridCondSel.create(pos, begin, end));
    }

    public virtual bool isNormal() {
      return variant == 0;
    }

    public virtual elmevio.reportschema.document.RSNormalCondSel asNormal() {
      schema.runtime.err.SchemaException.ensure(isNormal());
      return (elmevio.reportschema.document.RSNormalCondSel) value;
    }

    public virtual bool isGrid() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.document.RSGridCondSel asGrid() {
      schema.runtime.err.SchemaException.ensure(isGrid());
      return (elmevio.reportschema.document.RSGridCondSel) value;
    }

    public virtual bool isGridCells() {
      return variant == 2;
    }

    public virtual elmevio.reportschema.document.RSGridCondSel asGridCells() {
      schema.runtime.err.SchemaException.ensure(isGridCells());
      return (elmevio.reportschema.document.RSGridCondSel) value;
    }

    public virtual bool isTable() {
      return variant == 3;
    }

    public virtual elmevio.reportschema.document.RSTableCondSel asTable() {
      schema.runtime.err.SchemaException.ensure(isTable());
      return (elmevio.reportschema.document.RSTableCondSel) value;
    }

    public virtual bool isIter() {
      return variant == 4;
    }

    public virtual elmevio.reportschema.document.RSIterCondSel asIter() {
      schema.runtime.err.SchemaException.ensure(isIter());
      return (elmevio.reportschema.document.RSIterCondSel) value;
    }

    public virtual void match() {
      if (!isNormal() && !isGrid() && !isGridCells() && !isTable() && !isIter()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNormal()) {
        asNormal();
      } else if (isGrid()) {
        asGrid();
      } else if (isGridCells()) {
        asGridCells();
      } else if (isTable()) {
        asTable();
      } else if (isIter()) {
        asIter();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNormal()) {
        name = new java.lang.StringBuffer().append("normal(").append((object) asNormal()).append(")").ToString();
      } else if (isGrid()) {
        name = new java.lang.StringBuffer().append("grid(").append((object) asGrid()).append(")").ToString();
      } else if (isGridCells()) {
        name = new java.lang.StringBuffer().append("gridCells(").append((object) asGridCells()).append(")").ToString();
      } else if (isTable()) {
        name = new java.lang.StringBuffer().append("table(").append((object) asTable()).append(")").ToString();
      } else if (isIter()) {
        name = new java.lang.StringBuffer().append("iter(").append((object) asIter()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSCondSel obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSCondSel && eq((RSCondSel) obj);
    }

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
  }
}
