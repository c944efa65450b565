using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.common.visitors;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.common
{
  /** CLASS DECLARATION. */
  public class ExpressionExtractor
  {
    /** returns all expressions found in <b>content</b>.*/
    public static NewExprDict extract(RSContent content, ERSchema schemaOrNull, DataEnv env)
    {
      DataWalker walker = new DataWalker(schemaOrNull);
      ExpressionExtractorVisitor visitor = new ExpressionExtractorVisitor();

      // The walker drives the visitor, and the visitor accumulates the result, so it is read only
      // after the walk completes.
      walker.walk(env, content, (DataWalkerVisitor)visitor);

      NewExprDict result = visitor.getResult();

      return result;
    }

    /** returns all expressions found in <b>rs</b>.*/
    public static NewExprDict extract(ReportSchema rs, ERSchema schemaOrNull)
    {
      DataWalker walker = new DataWalker(schemaOrNull);
      ExpressionExtractorVisitor visitor = new ExpressionExtractorVisitor();

      // A whole schema is walked from an empty stack that carries only its entity and value
      // parameters, since no query is open at the top level.
      walker.walk(DataEnvHelpers.createEmpty(rs.getEntityParams(),
          rs.getValueParams()), rs, (DataWalkerVisitor)visitor);

      NewExprDict result = visitor.getResult();

      return result;
    }

    /** returns all expressions found in <b>contentElem</b>.*/
    public static NewExprDict extract(RSContentElem contentElem, ERSchema schemaOrNull,
        DataEnv env)
    {
      RSContent content = ExpressionExtractor.getContent(contentElem);
      NewExprDict result = ExpressionExtractor.extract(content, schemaOrNull, env);

      return result;
    }

    /**
     returns content that has <b>contentElem</b> as single element
     and all its modifiers and links are empty.
     Supposed we have a report with no queries,
     the returned <b>content</b> can be used in extract(RSContent, ERSchema, DataEnv)
     method in order to extract all the expression found in <b>contentElem</b>.
     */
    private static RSContent getContent(RSContentElem contentElem)
    {
      // Empty modifiers and links keep the walk from adding expressions that do not belong to
      // contentElem itself.
      RSContent content = RSContent.create(RSContentModifierArray.EMPTY,
          RSContentLinks.EMPTY, RSContentElems.EMPTY.add(contentElem));

      return content;
    }

    /** returns all expressions found in paragraph element found at <b>ix</b> position.*/
    public static NewExprDict extract(RSPar par, int ix, ERSchema schemaOrNull, DataEnv env)
    {
      NewExprDict result;
      // An index outside the element list yields an empty dictionary instead of an error, so
      // callers may pass any position.
      if (ix < 0 || ix >= par.getElems().size())
      {
        result = NewExprDict.EMPTY;
      }
      else
      {
        RSParElem elem = par.getElems().get(ix);
        // The paragraph is narrowed to the single element at ix so the walk sees only that
        // element's expressions.
        par = par.setElems(RSParElems.EMPTY.add(elem));
        result = ExpressionExtractor.extract(RSContentElem.createPar(par), schemaOrNull, env);
      }
      return result;
    }

    /**
     returns a <b>NewExprDict</b> containing all named expressions from
     <b>allExprs</b> that are not included in <b>innerExprs</b>.
     */
    public static NewExprDict extractOuter(NewExprDict allExprs, NewExprDict innerExprs)
    {
      // Only keys are matched; an entry in innerExprs whose key is absent from allExprs changes
      // nothing, and a null entry is treated as an internal error.
      foreach (NewExprDict.Entry entry in innerExprs.getAll())
      {
        if (entry == null)
        {
          throw ManipErrors.internalError();
        }
        allExprs = allExprs.remove(entry.key);
      }

      return allExprs;
    }

  } // class
}
