/*
 * Evaluates a record-set query against in-memory tree data when the schema is mapped to XML, and
 * yields null instead when the mapping is SQL. The factory and tryComputeRSQuery choose their path
 * by mapping kind, and any kind other than SQL or XML throws. Key navigation goes straight to a
 * TreeDataWalker that is built once per instance. A query is first uncompressed, then
 * processRootNode turns the root node's variables and iterators into entries of a TreeData.
 * XmlValueExprComputer and XmlIterExprComputer get the walker and this instance, so they can call
 * back into it; the cached today value is shared across one computation.
 */
using System;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl_xml.types;
using ocean.common;

namespace elmevio.odl_xml.engine {

//----------------------------------------------------------------------------
// XmlQueryComputer
//----------------------------------------------------------------------------
public class XmlQueryComputer {
  //****************************
  //* Begin private declarations
  //****************************

  private readonly TreeData data;
  /// <summary>
  /// Shared by the key navigation methods and the expression computers. It keeps the schema and
  /// mapping given to the constructor, while processRootNode receives its schema as an argument.
  /// </summary>
  private readonly TreeDataWalker dataWalker;
  /// <summary>
  /// Cached result of a today expression, so every variable in one computation sees the same value.
  /// A null value means it has not been computed yet. If today itself evaluates to null, it is
  /// evaluated again at each occurrence.
  /// </summary>
  private FieldData today;
  
  //****************************
  //* End private declarations
  //****************************
  
  //----------------------------------------------------------------------
  // Constructor
  //----------------------------------------------------------------------
  private XmlQueryComputer(
      TreeData data,
      ERSchema er, EntitiesXMLMapping xmlMapping) {
    this.data = data;
    this.dataWalker = new TreeDataWalker(data, er, xmlMapping);
    // Starting at null makes the first today expression trigger an evaluation.
    today = FieldData.createNull();
  }

  //----------------------------------------------------------------------
  // tryCreateXmlQueryComputer
  //----------------------------------------------------------------------
  public static XmlQueryComputer tryCreateXmlQueryComputer(
      TreeData data, ERSchema er, Mapping mapping) {
    XmlQueryComputer result;
    // An SQL mapping gives a null result rather than an error, so callers must check for null
    // before using the computer.
    if (mapping.isSql()) {
      result = null;
    } else if (mapping.isXml()) {
      result = new XmlQueryComputer(data, er, mapping.asXml().getEntities());
    } else {
      throw Err.errM(mapping);
    }
    return result;
  }

  //----------------------------------------------------------------------
  // tryFindFirstKeyValue
  //----------------------------------------------------------------------
  public virtual String tryFindFirstKeyValue(String entity) {
    // The four navigation methods only forward entity names and the current key to the walker and
    // return its answer unchanged.
    String result = this.dataWalker.tryFirstKey(entity);
    return result;
  }
  
  //----------------------------------------------------------------------
  // tryFindPreviousKeyValue
  //----------------------------------------------------------------------
  public virtual String tryFindPreviousKeyValue(
      String current, String entity) {
    // The previous key is found relative to current within the given entity. The walker alone
    // decides what is returned at either end.
    String result = this.dataWalker.tryPreviousKey(current, entity);
    return result;
  }
  
  //----------------------------------------------------------------------
  // tryFindNextKeyValue
  //----------------------------------------------------------------------
  public virtual String tryFindNextKeyValue(
      String current, String entity) {
    String result = this.dataWalker.tryNextKey(current, entity);
    return result;
  }
  
  //----------------------------------------------------------------------
  // tryFindLastKeyValue
  //----------------------------------------------------------------------
  public virtual String tryFindLastKeyValue(String entity) {
    String result = this.dataWalker.tryLastKey(entity);
    return result;
  }
  
  //----------------------------------------------------------------------
  // tryComputeRSQuery
  //----------------------------------------------------------------------
  public virtual TreeData tryComputeRSQuery(
      ODDLSchema oddl, RSQuery rsQuery, RSQueryArgs args) {
    TreeData result;
    Mapping mapping = oddl.getMapping();
    if (mapping.isSql()) {
      result = null;
    } else {
      EntitiesAsRels entitiesAsRels;
      EntitiesXMLMapping xmlMapping;
      if (mapping.isXml()) {
        entitiesAsRels = mapping.asXml().getEntitiesAsRels();
        xmlMapping = mapping.asXml().getEntities();
      } else {
        throw Err.errM(mapping);
      }
      // The compressed query is expanded using the entities-as-relations view of the XML mapping,
      // and the schema is enriched to match. processRootNode then evaluates the expanded root
      // against the enriched schema, not the original one.
      RSQuery uncomputed = RSQueryUncompressor.uncompressRSQuery(
        oddl.getEr(), entitiesAsRels, rsQuery
      );
      ERSchema enrichedEr = RSQueryUncompressor.uncompressSchema(
        oddl.getEr(), entitiesAsRels, xmlMapping
      );
      
      // Clearing the cache stops a today value from an earlier query on this instance leaking into
      // this one.
      this.today = FieldData.createNull();
      // Evaluation starts with an empty environment stack, because the root has no enclosing
      // iteration.
      result = this.processRootNode(
          enrichedEr, xmlMapping, uncomputed.getRoot(),
          args, uncomputed.getParams(), uncomputed.getValueParams(),
          XmlEnvStack.EMPTY
      );
    }
    return result;
  }
  
  //-------------------------------------------------------------------------
  // processRootNode
  //-------------------------------------------------------------------------
  public virtual TreeData processRootNode(
      ERSchema er, EntitiesXMLMapping xmlMapping, RSQueryNode root,
      RSQueryArgs args, RSQueryParams @params, RSQueryValueParams valueParams,
      XmlEnvStack stack
  ) {
    // The result is built by reassigning the return value of put on each entry, starting from the
    // empty tree.
    TreeData result = TreeData.EMPTY;

    QueryVars vars = root.getVars();
    // All variables are computed in declaration order, before any iterator.
    for (int i = 0; i < vars.size(); i++) {
      QueryVar v = vars.get(i);
      QueryVarExpr expr = v.getExpr();
      FieldData data;
      // Value expressions become scalar fields and ident expressions become ident fields. Any
      // other expression kind throws.
      if (expr.isValueExpr()) {
        if (this.isToday(expr.asValueExpr())) {
          // Only the first today expression is evaluated; later ones reuse the cached field.
          if (this.today.eq(FieldData.createNull())) {
            this.today = this.computeValue(
                er, xmlMapping, this.data, expr,args,@params,valueParams, stack
            );
          }
          data = this.today;
        } else {
          data = this.computeValue(
              er, xmlMapping, this.data, expr, args, @params, valueParams, stack
          );
        }
      } else if (expr.isIdentExpr()) {
        data = this.computeIdent(
            er, xmlMapping, this.data, expr, args, @params, valueParams, stack
        );
      } else {
        throw Err.errM(expr);
      }
      result = result.put(v.getKey(), data);
    }
    QueryIters iters = root.getIters();
    for (int i = 0; i < iters.size(); i++) {
      FieldData dataI = this.tryComputeIterExpr(
        er, xmlMapping, this.data, iters.get(i).getExpr(),
        iters.get(i).getNode(), args,@params,valueParams, stack
      );
      // An iterator whose computation returns null adds no key to the result at all, rather than a
      // null field.
      if (dataI != null) {
        result = result.put(iters.get(i).getKey(), dataI);
      }
    }
    return result;
  }

  /// <summary>
  /// Returns true only when the expression is itself a multi-expression of the today kind. Every
  /// other recognised kind, including parentheses or binary expressions that contain today, falls
  /// through to false, and an unrecognised kind throws.
  /// </summary>
  private bool isToday(ValueExpr expr) {
    bool result;
    if (expr.isConstVal()) {
    } else if (expr.isParentheses()) {
    } else if (expr.isValueParam()) {
    } else if (expr.isUnary()) {
    } else if (expr.isBinaryExpr()) {
    } else if (expr.isAttribute()) {
    } else if (expr.isValueRef()) {
    } else if (expr.isAggregation()) {
    } else if (expr.isCmpMany()) {
    } else if (expr.isExists()) {
    } else if (expr.isCount()) {
    } else if (expr.isExprRef()) {
    } else if (expr.isError()) {
    } else if (expr.isSpecialSql()) {
    } else if (expr.isForExpr()) {
    } else if (expr.isMultiExpr()) {
      MultiExprKind kind = expr.asMultiExpr().getKind();
      if (kind.eq(MultiExprKind.createToday())) {
        result = true;
        return result;
      }
    } else if (expr.isAggregationWithRef()) {
    } else if (expr.isCmpManyWithRef()) {
    } else if (expr.isExistsWithRef()) {
    } else if (expr.isCountWithRef()) {
    } else if (expr.isHierarchyExpr()) {
    } else {
      throw Err.errM(expr);
    }
    result = false;
    return result;
  }

  //-------------------------------------------------------------------------
  // computeExprValue
  //-------------------------------------------------------------------------
  private StringNullOrError computeExprValue(
      ERSchema er, EntitiesXMLMapping xmlMapping, TreeData data,
      QueryVarExpr expr, RSQueryArgs args,
      RSQueryParams @params, RSQueryValueParams valueParams,
      XmlEnvStack stack
  ) {
    // The walker and this instance are passed on, so nested expressions can navigate the tree and
    // call back into the computer.
    StringNullOrError valueData = XmlValueExprComputer.computeExpr(
        expr, er, xmlMapping, data, args, @params, valueParams, stack,
        this.dataWalker, this
    );
    return valueData;
  }

  //-------------------------------------------------------------------------
  // computeIdent
  //-------------------------------------------------------------------------
  private FieldData computeIdent(
      ERSchema er, EntitiesXMLMapping xmlMapping, TreeData data,
      QueryVarExpr expr, RSQueryArgs args,
      RSQueryParams @params, RSQueryValueParams valueParams,
      XmlEnvStack stack
  ) {
    // The shared evaluation result is mapped to a field.
    StringNullOrError valueData = this.computeExprValue(
        er, xmlMapping, data, expr, args, @params, valueParams, stack
    );
    FieldData result;
    // A string becomes an ident field holding a one-element array. An error or null is carried
    // over as the matching field, and any other outcome throws.
    if (valueData.isString()) {
      result = FieldData.createIdent(
          DataValueArray.EMPTY.add(valueData.asString()));
    } else if (valueData.isErr()) {
      result = FieldData.createError(valueData.asErr());
    } else if (valueData.isNull()) {
      result = FieldData.createNull();
    } else {
      throw Err.errM(valueData);
    }
    return result;
  }

  //-------------------------------------------------------------------------
  // computeValue
  //-------------------------------------------------------------------------
  private FieldData computeValue(
    ERSchema er, EntitiesXMLMapping xmlMapping, TreeData data,
    QueryVarExpr expr, RSQueryArgs args,
    RSQueryParams @params, RSQueryValueParams valueParams, XmlEnvStack stack
  ) {
    StringNullOrError valueData = this.computeExprValue(
        er, xmlMapping, data, expr, args, @params, valueParams, stack);
    FieldData result;
    if (valueData.isString()) {
      // This mirrors computeIdent, except that a string becomes a scalar field instead of a
      // one-element ident array.
      result = FieldData.createScalar(valueData.asString());
    } else if (valueData.isErr()) {
      result = FieldData.createError(valueData.asErr());
    } else if (valueData.isNull()) {
      result = FieldData.createNull();
    } else {
      throw Err.errM(valueData);
    }
    return result;
  }

  //-------------------------------------------------------------------------
  // tryComputeIterExpr
  //-------------------------------------------------------------------------
  private FieldData tryComputeIterExpr(
    ERSchema er, EntitiesXMLMapping xmlMapping, TreeData data,
    OrderedForExpr expr, RSQueryNode root, RSQueryArgs args,
    RSQueryParams @params, RSQueryValueParams valueParams, XmlEnvStack stack
  ) {
    // The result may be null, and processRootNode then leaves the iterator's key out of its
    // output.
    FieldData result = XmlIterExprComputer.tryComputeIterExpr(
        expr, root, er, xmlMapping, data, args, @params, valueParams,
        stack, this.dataWalker, this
    );
    return result;
  }
}

}
