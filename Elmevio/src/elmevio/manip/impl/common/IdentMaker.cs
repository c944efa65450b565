/*
 * Prepares clipboard content for pasting into a report by renaming expression identifiers that
 * would clash. Expressions of the whole report and of the clip are gathered with
 * ExpressionExtractor, then a map from old to new identifiers is built. An IdChangeVisitor driven
 * by a DataWalker then rewrites the clip with that map. When a destination grid name is given and
 * the clip is a single grid, that grid's base identifier is mapped to the destination name instead
 * of getting a generated one.
 */
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.common.visitors;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.common
{
  public class IdentMaker
  {
    /**
     schimba identificatoarele expresiilor atasate grid-ului.
     destGridNameOrNull poate fi null (in cazul in care nu se insereaza grid in
     report)
     */
    public static RSContent makeIdents(RSContent clipContent, ReportSchema rs,
        string destGridNameOrNull)
    {
      DataWalker walker = new DataWalker(null);
      DataEnv env = elmevio.manip.impl.common.helpers.DataEnvHelpers.createEmpty(
        rs.getEntityParams(), rs.getValueParams());

      NewExprDict rsDict = ExpressionExtractor.extract(rs, (ERSchema)null);
      NewExprDict clipDict = ExpressionExtractor.extract(clipContent, (ERSchema)null, env);

      IdDict idChanges = IdDict.EMPTY;

      if (destGridNameOrNull != null)
      {
        RSGrid gridFromPaste = tryGetGrid(clipContent);

        if (gridFromPaste != null)
        {
          string baseIdent = gridFromPaste.getBaseRef().getIdent();
          idChanges = idChanges.put(baseIdent, destGridNameOrNull);
          // Removed from clipDict so the loop below does not also give the base identifier a
          // generated name.
          clipDict = clipDict.remove(baseIdent);
        }
      }

      // Union of report and clip names; it serves as the set of taken names when a replacement
      // identifier is generated.
      NewExprDict newDict = IdentMaker.concat(rsDict, clipDict);

      foreach (NewExprDict.Entry entry in clipDict.getAll())
      {
        string ident = entry.key;

        // Only clip identifiers that already exist in the report, or are empty, get renamed.
        if ((rsDict.tryGet(ident) != null) || (ident.Equals("")))
        {
          ident = IdentGenerator.getSimilarIdent(ident, newDict);

          // The new name is reserved with a placeholder expression so that a later clip identifier
          // cannot be given the same one.
          newDict = newDict.put(ident,
              elmevio.odl.intf.types.query.NamedExpr.create(
                    elmevio.odl.intf.types.query.NamedExprKind.createUnsupported(),
                    EnvStack.EMPTY));

          idChanges = idChanges.put(entry.key, ident);
        }
      }

      IdChangeVisitor visitor = new IdChangeVisitor(idChanges, clipDict);
      clipContent = walker.walk(env, clipContent, (DataWalkerVisitor)visitor);

      return clipContent;
    }

    // either first or second can be EMPTY
    private static NewExprDict concat(NewExprDict exprs1, NewExprDict exprs2)
    {
      foreach (NewExprDict.Entry entry in exprs2.getAll())
      {
        exprs1 = exprs1.put(entry.key, entry.value);
      }
      NewExprDict result =  exprs1;
      return result;
    }

    /** insertContent can either contain none or one grid element (set) */
    private static RSGrid tryGetGrid(RSContent insertContent)
    {
      // Null for empty or multi-element content and for a single element of a non-grid kind; an
      // element of no known kind throws.
      RSGrid result;
      if (insertContent.getElems().size() == 0)
      {
        result = null;
      }
      else if (insertContent.getElems().size() != 1)
      {
        result = null;
      }
      else
      {
        RSContentElem elem = insertContent.getElems().get(0);
        if (elem.isTable() || elem.isIter() || elem.isPageBr() || elem.isPar()
            || elem.isChart())
        {
          result = null;
        }
        else if (elem.isGrid())
        {
          result = elem.asGrid();
        }
        else
        {
          throw ManipErrors.inconsistentSchema();
        }
      }
      return result;
    }
  } // class
}
