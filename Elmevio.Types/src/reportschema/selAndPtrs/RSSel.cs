using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.reportschema.selAndPtrs{
  /// <summary>
  /// Tagged union of five selection kinds. variant holds the kind code (0 caret, 1 normal, 2 grid,
  /// 3 table, 4 iter), and value holds the payload object for that kind. Neither field changes
  /// after construction.
  /// </summary>
  [Serializable]
  public class RSSel: ImmObject
  {
    private static readonly int TYPE_HASH = 78284377;
    /// <summary>
    /// Lazily computed hash. 0 means not yet computed, which is why GetHashCode never stores 0
    /// here.
    /// </summary>
    private int hash;
    readonly private int variant;
    readonly private Object value;

    ///////////////////////
    //implementace
    ///////////////////////

    // konstrukcni metoda pro storu
    private RSSel(int variant, Object value): base()
    {
      hash = 0;
      // Every kind needs a payload, so creating a selection with a null value fails this check.
      SchemaException.ensure(value!=null);
      this.variant = variant;
      this.value = value;
    }

    ///////////////////////
    // konstrukce pro storu
    ///////////////////////

    public static RSSel createCaret(RSCaret value)
    {
      // The code passed here must match the one tested in isCaret. The same pairing holds for
      // every other create method and its is method.
      RSSel result = new RSSel(0, value);
      return result;
    }

    public static RSSel createNormal(RSNormalSel value)
    {
      RSSel result = new RSSel(1, value);
      return result;
    }

    public static RSSel createGrid(RSGridSel value)
    {
      RSSel result = new RSSel(2, value);
      return result;
    }

    public static RSSel createTable(RSTableSel value)
    {
      RSSel result = new RSSel(3, value);
      return result;
    }

    public static RSSel createIter(RSIterSel value)
    {
      RSSel result = new RSSel(4, value);
      return result;
    }

    ///////////////////////
    // rozhrani
    ///////////////////////

    public static RSSel mkCaret(RSReportContPtr prefix, RSCaretPtr sufix)
    {
      // The mk methods build the payload and wrap it in one step. The create methods take a
      // payload built elsewhere.
      RSSel result = RSSel.createCaret(RSCaret.create(prefix, sufix));
      return result;
    }

    public static RSSel mkNormal(RSReportContPtr context, RSSelPtr begin, RSSelPtr end)
    {
      RSSel result = RSSel.createNormal(RSNormalSel.create(context, begin, end));
      return result;
    }

    public static RSSel mkGrid(RSContentElemPtr gridPtr, RSGridSelPtr begin, RSGridSelPtr end)
    {
      RSSel result = RSSel.createGrid(RSGridSel.create(gridPtr, begin, end));
      return result;
    }

    public static RSSel mkTable(RSContentElemPtr tablePtr, RSTableSelPtr begin, RSTableSelPtr end)
    {
      RSSel result = RSSel.createTable(RSTableSel.create(tablePtr, begin, end));
      return result;
    }

    public static RSSel mkIter(RSContentElemPtr iterPtr, RSIterRow begin, RSIterRow end)
    {
      RSSel result = RSSel.createIter(RSIterSel.create(iterPtr, begin, end));
      return result;
    }

    /// Ask whether the object is an instance of the class Caret.
    public virtual bool isCaret()
    {
      bool result = variant == 0;
      return result;
    }

    // nelze samostatne umistit do typu vzhledem ke implementaci
    public virtual RSCaret asCaret()
    {
      // Fails the check when the selection holds another kind, so test isCaret first. The same
      // holds for asNormal, asGrid, asTable and asIter.
      SchemaException.ensure(isCaret());
      RSCaret result = ((RSCaret)value);
      return result;
    }

    /// Ask whether the object is an instance of the class Normal.
    public virtual bool isNormal()
    {
      bool result = variant == 1;
      return result;
    }

    // nelze samostatne umistit do typu vzhledem ke implementaci
    public virtual RSNormalSel asNormal()
    {
      SchemaException.ensure(isNormal());
      RSNormalSel result = ((RSNormalSel)value);
      return result;
    }

    /// Ask whether the object is an instance of the class Grid.
    public virtual bool isGrid()
    {
      bool result = variant == 2;
      return result;
    }

    // nelze samostatne umistit do typu vzhledem ke implementaci
    public virtual RSGridSel asGrid()
    {
      SchemaException.ensure(isGrid());
      RSGridSel result = ((RSGridSel)value);
      return result;
    }

    /// Ask whether the object is an instance of the class Table.
    public virtual bool isTable()
    {
      bool result = variant == 3;
      return result;
    }

    // nelze samostatne umistit do typu vzhledem ke implementaci
    public virtual RSTableSel asTable()
    {
      SchemaException.ensure(isTable());
      RSTableSel result = ((RSTableSel)value);
      return result;
    }

    /// Ask whether the object is an instance of the class Iter.
    public virtual bool isIter()
    {
      bool result = variant == 4;
      return result;
    }

    // nelze samostatne umistit do typu vzhledem ke implementaci
    public virtual RSIterSel asIter()
    {
      SchemaException.ensure(isIter());
      RSIterSel result = ((RSIterSel)value);
      return result;
    }

    // nelze samostatne umistit do typu vzhledem ke implementaci
    public virtual void match()
    {
      // Only checks that variant is one of the five known codes. Any other code throws from
      // Err.errM.
      if (isCaret()) {}
      else if (isNormal()) {}
      else if (isGrid()) {}
      else if (isTable()) {}
      else if (isIter()) {}
      else {
        throw Err.errM(this);
      }
    }

    // nelze samostatne umistit do typu vzhledem ke implementaci
    public virtual void matchUnpack()
    {
      // Each branch reads the payload through its as accessor, so a payload that does not fit its
      // code fails in that cast.
      if (isCaret()) {
        this.asCaret();
      }
      else if (isNormal()) {
        this.asNormal();
      }
      else if (isGrid()) {
        this.asGrid();
      }
      else if (isTable()) {
        this.asTable();
      }
      else if (isIter()) {
        this.asIter();
      }
      else {
        throw Err.errM(this);
      }
    }

    public override string ToString()
    {
      string result;
      if (isCaret()) {
        result = "caret(" + this.asCaret() + ")";
      }
      else if (isNormal()) {
        result = "normal(" + this.asNormal() + ")";
      }
      else if (isGrid()) {
        result = "grid(" + this.asGrid() + ")";
      }
      else if (isTable()) {
        result = "table(" + this.asTable() + ")";
      }
      else if (isIter()) {
        result = "iter(" + this.asIter() + ")";
      }
      else {
        throw SchemaException.err();
      }
      return result;
    }

    public virtual bool eq(RSSel obj)
    {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      // Both the kind code and the payload must match. Two selections of different kinds are never
      // equal, even if their payloads compare equal.
      if (variant == obj.variant && (value != null ? value.Equals(obj.value) : obj.value == null)) {
        return true;
      }
      return false;
    }

    public override bool Equals(Object obj)
    {
      bool result = obj is RSSel && eq((RSSel)obj);
      return result;
    }

    public override int GetHashCode()
    {
      if (hash == 0) {
        // Per-kind seed: caret (0) gives 1601, normal (1) gives 1*(1-79)+1601 = 1523, grid (2)
        // gives 1447. The seed is then XORed with the payload hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value.GetHashCode();
        }
        else {
          h ^= RSSel.TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH, so the cache test above does not recompute the
        // hash on every call.
        if (h == 0) {
          hash = RSSel.TYPE_HASH;
        }
        else {
          hash = h;
        }
      }
      int result = hash;
      return result;
    }
  }
}
