/*
 * Adds, edits and removes user-defined expressions attached to an entity. A dialog collects a name
 * and expression text. The text is parsed against an environment holding only that entity, its
 * data type is inferred, and a cycle check runs against the other expressions before anything is
 * written. Writes go through logicMM as two steps: the expression first, then its display name.
 * Schema state is re-read from logicM and docM on each call, not cached. Adding repeats the dialog
 * until input is accepted or cancelled, while editing shows it once and may rename by removing the
 * old expression and adding a new one.
 */
namespace elmevio.ui.appLogic.mgrs
{
    using System;
    using elmevio.logic.intf.appliers;
    using elmevio.odl.intf.types.datatypes;
    using elmevio.odl.intf.types.erschema;
    using elmevio.odl.intf.types.query;
    using elmevio.reportschema.document;
    using elmevio.ufn;
    using elmevio.ufn.helpers;
    using elmevio.ufn.intf;
    using elmevio.ufn.intf.types;
    using ExprFormat = elmevio.ufn.intf.types.ExprFormat;
    using ExprFormatKind = elmevio.ufn.intf.types.ExprFormatKind;
    using BreakSymbolFormat = elmevio.ufn.intf.types.BreakSymbolFormat;
    using elmevio.ui.appLogic.ctrls.exprcreator;
    using elmevio.ui.appLogic.dialogs;
    using elmevio.ui.appLogic.helpers;
    using elmevio.ui.appLogic.intf;
    using elmevio.ui.compLib.@base;
    using elmevio.ui.framework;
    using elmevio.ui.lang;
    using ocean.common;
    using ocean.models;

    public class UFExprMgr
    {
        /// <summary>
        /// Expression text pre-filled in the dialog when a new expression is added; editing
        /// pre-fills the existing text instead.
        /// </summary>
        private const String DEFAULT_EXPR_VALUE = "true";
        private readonly CompsFactory cf;
        private readonly ParentComp pc;
        private readonly Model logicM;
        private readonly Model docM;
        private readonly LogicCmd.MMIntf logicMM;
        private readonly ExprTextFunc func;
        private readonly ExpressionFunc expressionFunc;
        private readonly ErrorDialog errDialog;
        private readonly Dictionary dictionary;
        private readonly ExpressionCreatorFactory ecFactory;
        
        public UFExprMgr(
            CompsFactory cf, ExpressionCreatorFactory ecFactory, ParentComp pc, Model logicM, Model docM, 
            LogicCmd.MMIntf logicMM, ExprTextFunc func, ExpressionFunc expressionFunc, ErrorDialog errDialog, 
            Dictionary dictionary)
        {
            this.cf = cf;
            this.ecFactory = ecFactory;
            this.pc = pc;
            this.logicM = logicM;
            this.docM = docM;
            this.logicMM = logicMM;
            this.func = func;
            this.expressionFunc = expressionFunc;
            this.errDialog = errDialog;
            this.dictionary = dictionary;
        }
        
        /// <summary>
        /// Casts the logic model's current value to ExtLogic, so the model must hold that type or
        /// the cast throws InvalidCastException.
        /// </summary>
        UFSchema getUFSchema()
        {
            UFSchema ufs = ((ExtLogic)logicM.get()).getUfs();
            return ufs;
        }
        
        UFNames getUFNames()
        {
            UFNames ufns = UFNHelpers.getEnhancedUFNames(this.getUFSchema());
            return ufns;
        }
        
        UFExprs getUFExprs()
        {
            UFExprs exprs = this.getUFSchema().getExprs();
            return exprs;
        }
        
        /// <summary>
        /// Combines the document's ER schema with the current user expressions, so the unused-name
        /// search and the cycle check also see attributes that are themselves expressions.
        /// </summary>
        ERSchema getERSchema()
        {
            ERSchema er = ODDLHelper.getERSchema((DocumentOption)docM.get());
            ERSchema er1 = ODDLHelper.includeUFExprs(er, this.getUFSchema().getExprs());
            return er1;
        }
        
        public virtual void addUFExpr(EntityRef ent)
        {
            UFNames ufns = this.getUFNames();
            // The names are read once before the loop, so every retry validates against the same
            // snapshot; the loop ends on cancel (null result) or when setUFExpr stores the
            // expression.
            while (true)
            {
                UFExprDialogResult res = UFExprDialog.tryShowDialog(
                    pc, cf, ecFactory, this.tryGetEntityAttrs(ent), expressionFunc, 
                    ufns.tryGetUfExprs(), this.getDefaultColName(ent), UFExprMgr.DEFAULT_EXPR_VALUE, 
                    ent, dictionary, false);
                if (res == null)
                {
                    break;
                }
                if (this.setUFExpr(res, ent, ufns))
                {
                    break;
                }
            }
        }
        
        /// <summary>
        /// Asks for an attribute key on the entity not yet taken, derived from the dictionary's
        /// default name; if none is returned, the raw default name is used even though it may
        /// collide.
        /// </summary>
        String getDefaultColName(EntityRef ent)
        {
            String defName = ((String)dictionary.getUfexprDefaultName().get());
            AttrRef attr = this.tryFindUnusedAttr(this.getERSchema(), ent, defName);
            String s;
            if (attr == null)
            {
                s = defName;
            }
            else
            {
                s = attr.getKey();
            }
            return s;
        }
        
        /// <summary>
        /// Returns true only when the expression and its name were written. Checks run in order:
        /// empty text, empty name, parse failure, cycle. Each failure shows a message and returns
        /// false, which makes addUFExpr reopen the dialog.
        /// </summary>
        bool setUFExpr(UFExprDialogResult res, EntityRef ent, UFNames ufn)
        {
            String exprText = res.getExprText();
            String name = res.getName();
            bool b;
            if (exprText.Length == 0)
            {
                this.showError(dictionary.getUfexprEmptyExpr());
                b = false;
            }
            else
            {
                if (name.Length == 0)
                {
                    this.showError(dictionary.getUfexprEmptyName());
                    b = false;
                }
                else
                {
                    ERSchema er = this.getERSchema();
                    // The text is re-read from res rather than reusing exprText; both hold the
                    // same value here.
                    ValueExpr expr = this.tryParseExpr(res.getExprText(), ent, ufn);
                    if (expr == null)
                    {
                        this.showError(dictionary.getIncorrectExpr());
                        b = false;
                    }
                    else
                    {
                        AttrRef attr = AttrRef.create(name);
                        // Falls back to a string type when inference fails (see getExprType), so a
                        // parsable expression always gets some type.
                        DataType type = this.getExprType(expr, ent);
                        // New expressions always start with plain formatting and no break symbol.
                        UFExpr ufe = UFExpr.create(
                            ent, attr, expr, type, 
                            ExprFormat.create(
                                ExprFormatKind.createPlain(), 
                                BreakSymbolFormat.createNone()));
                        // On failure checkDAG has already shown its cyclic-error message, and this
                        // branch shows a second one before returning false.
                        if (this.checkDAG(ufe, er, this.getUFExprs()) == false)
                        {
                            errDialog.show(dictionary.getFailureCaption(), dictionary.getExprCreateCycle());
                            b = false;
                        }
                        else
                        {
                            // The expression is stored before its display name, and the name's
                            // format and default fields are computed from the snapshot names taken
                            // before the dialog.
                            logicMM.setUFExpr(ufe);
                            UFNIntf ufnIntf = UFNFactory.create();
                            UFSchemaElem elem = UFSchemaElem.createUfExpr(EntityAttrRef.create(ent, attr));
                            DefaultFields fields = UFNHelpers.getEntityUFFields(ufn, elem);
                            ExprFormat exprFormat = ufnIntf.getUFFormat(ufn, elem);
                            logicMM.setUFName(
                                elem, UFName.createNormal(name), exprFormat, fields);
                            b = true;
                        }
                    }
                }
            }
            return b;
        }
        
        /// <summary>
        /// Wraps the library cycle check: true when adding ufe to exprs keeps the dependency graph
        /// acyclic. It shows an error itself before returning false.
        /// </summary>
        bool checkDAG(UFExpr ufe, ERSchema er, UFExprs exprs)
        {
            bool result = UFNFactory.createUFExprs().checkDAG(exprs, ufe, er);
            if (result == false)
            {
                errDialog.show(dictionary.getFailureCaption(), dictionary.getUfexprCyclicError());
            }
            return result;
        }
        
        AttrRef tryFindUnusedAttr(ERSchema er, EntityRef ent, String ufName)
        {
            AttrRef result = UFNFactory.createUFExprs().tryFindUnusedAttr(er, ent, ufName);
            return result;
        }
        
        public virtual void editUFExpr(EntityAttrRef attr)
        {
            this.editUFExpr(attr.getEntity(), attr.getAttr());
        }
        
        /// <summary>
        /// Returns silently when no expression exists for this entity and attribute, so a stale
        /// reference does nothing.
        /// </summary>
        void editUFExpr(EntityRef ent, AttrRef attr)
        {
            UFExprsIntf ufeIntf = UFNFactory.createUFExprs();
            UFExpr ufe = ufeIntf.tryGetUFExpr(this.getUFExprs(), ent, attr);
            if (ufe == null)
            {
                return;
            }

            UFNames ufns = this.getUFNames();
            // The stored expression is printed back to text for the dialog; null means it cannot
            // be rendered, which aborts with a generic failure message.
            String expr = this.tryGetExprText(ufe.getExpr(), ent, ufns);
            if (expr == null)
            {
                errDialog.showOperationFailed();
                return;
            }

            String defName = attr.getKey();
            // The final true marks edit mode. The name field starts as the current attribute key,
            // and the text field starts as the printed expression.
            UFExprDialogResult res = UFExprDialog.tryShowDialog(
                pc, cf, ecFactory, this.tryGetEntityAttrs(ent), expressionFunc, 
                ufns.tryGetUfExprs(), defName, expr, ent, dictionary, true);
            if (res == null)
            {
                return;
            }

            ERSchema er = this.getERSchema();
            // Unlike adding, there are no separate empty-text or empty-name checks: the text goes
            // straight to the parser, and one parse failure ends the edit instead of reopening the
            // dialog.
            ValueExpr valExpr = this.tryParseExpr(res.getExprText(), ent, ufns);
            if (valExpr == null)
            {
                this.showError(dictionary.getIncorrectExpr());
                return;
            }

            String name = res.getName();
            DataType type = this.getExprType(valExpr, ent);
            // The original is kept because its entity and attribute are the key for removing it if
            // the name changes.
            var oldUfe = ufe;
            ufe = ufe.setExpr(valExpr).setType(type);
            UFSchema ufs = this.getUFSchema();
            
            bool renamed = false;
            // A rename happens only for a non-empty name that differs from the current key.
            // Example: key "Total" and new name "Sum" removes (entity, Total) from the local copy
            // and inserts the expression as (entity, Sum), so the cycle check sees the renamed
            // graph.
            if (ufe.getAttr().getKey().Equals(name) == false && name.Length > 0)
            {
                ufe = ufe.setAttr(AttrRef.create(name));
                ufs = ufeIntf.removeUFExpr(ufs, EntityAttrRef.create(oldUfe.getEntity(), oldUfe.getAttr()));
                ufs = ufeIntf.setUFExpr(ufs, ufe);
                renamed = true;
            }

            // The cycle check runs against the locally rebuilt schema copy in ufs, which reflects
            // any rename done above, before any model change is applied through logicMM.
            if (this.checkDAG(ufe, er, ufs.getExprs()) == false)
            {
                errDialog.show(dictionary.getFailureCaption(), dictionary.getExprCreateCycle());
            }
            else
            {
                // The old entry and its attribute display name are removed before the new one is
                // set. Without this, both the old and new keys would stay in the model.
                if (renamed)
                {
                    logicMM.removeUFExpr(EntityAttrRef.create(oldUfe.getEntity(), oldUfe.getAttr()));
                    // The display name is keyed by the old attribute and is dropped here. A new one
                    // under the new name is written below.
                    this.removeAttrUFName(ent, attr);
                }
                logicMM.setUFExpr(ufe);
                UFNIntf ufnIntf = UFNFactory.create();
                UFSchemaElem elem = UFSchemaElem.createUfExpr(
                    EntityAttrRef.create(ent, AttrRef.create(name)));
                DefaultFields fields = UFNHelpers.getEntityUFFields(ufns, elem);
                ExprFormat exprFormat = ufnIntf.getUFFormat(ufns, elem);
                logicMM.setUFName(
                    elem, UFName.createNormal(name), exprFormat, fields);
            }
        }
        
        /// <summary>
        /// Gives the dialog the SQL column mapping of the entity's attributes. It returns null for
        /// a null entity, for an entity missing from the SQL mapping, or for an XML mapping. Any
        /// other mapping kind throws.
        /// </summary>
        AttrsSQLMapping tryGetEntityAttrs(EntityRef entOrNull)
        {
            AttrsSQLMapping r;
            if (entOrNull == null)
            {
                r = null;
            }
            else
            {
                DocumentOption doc = (DocumentOption)docM.get();
                Mapping mapping = doc.getStore().getOddlValue().getSchema().getSchema().getMapping();
                AttrsSQLMapping result;
                if (mapping.isSql())
                {
                    EntitySQLMapping entS = mapping.asSql().getEntities().tryGet(entOrNull.getEntityName());
                    if (entS == null)
                    {
                        result = null;
                    }
                    else
                    {
                        result = entS.getAttrs();
                    }
                    r = result;
                }
                else
                {
                    if (mapping.isXml() == true)
                    {
                        r = null;
                    }
                    else
                    {
                        // Reached only when the mapping is neither SQL nor XML.
                        throw Err.errM(mapping);
                    }
                }
            }
            return r;
        }
        
        /// <summary>
        /// Builds an attribute-kind schema element rather than an expression-kind one, so this
        /// removes the name stored under the plain attribute key.
        /// </summary>
        void removeAttrUFName(EntityRef ent, AttrRef attr)
        {
            logicMM.removeUFName(
                UFSchemaElem.createAttr(
                    EntityAttrRef.create(ent, attr)));
        }
        
        /// <summary>
        /// Writes a normal display name for the expression element of this entity and attribute,
        /// using the supplied format and default fields.
        /// </summary>
        void setAttrUFName(EntityRef ent, AttrRef attr, String ufName, ExprFormat exprFormat, DefaultFields fields)
        {
            logicMM.setUFName(
                UFSchemaElem.createUfExpr(
                    EntityAttrRef.create(ent, attr)), UFName.createNormal(ufName), exprFormat, fields);
        }
        
        /// <summary>
        /// Parses with the entity-only environment and an empty expression dictionary; the returned
        /// null on failure is what the callers test.
        /// </summary>
        ValueExpr tryParseExpr(String text, EntityRef ent, UFNames ufn)
        {
            ValueExpr result = func.tryParseValueExpr(
                text, ExtendedEnv.create(this.mkEnv(ent), ExprDict.EMPTY), ufn);
            return result;
        }
        
        DataType getExprType(ValueExpr expr, EntityRef ent)
        {
            // The same entity-only environment as parsing is used, so names resolve the same way
            // for both.
            DataType result = func.tryGetDataType(expr, ExtendedEnv.create(this.mkEnv(ent), ExprDict.EMPTY));
            if (result == null)
            {
                result = DataType.createString();
            }
            return result;
        }
        
        /// <summary>
        /// Builds a query environment with a single stack entry for the entity, an unknown
        /// identifier, no previous element, and no query or value parameters.
        /// </summary>
        QueryEnv mkEnv(EntityRef ent)
        {
            QueryEnv env = QueryEnv.create(
                EnvStack.EMPTY.add(EnvStackItem.create(
                    EnvItem.mkEntity(EntityRefOption.createEntity(ent), false),
                    EnvItems.EMPTY,
                    EnvIdent.createUnknown(),
                    PrevElem.createNone(),
                    null)),
                RSQueryParams.EMPTY,
                RSQueryValueParams.EMPTY);
            return env;
        }
        
        String tryGetExprText(ValueExpr expr, EntityRef ent, UFNames ufn)
        {
            // The expression is wrapped as a global variable reference with an empty label, and
            // the same entity environment is passed for both environment arguments.
            String text = func.tryPrettyPrintExpr(
                ExprKind.createGlobal(RSQueryVarRef.create(ValueExprWithText.create("", expr))),
                ExtendedEnv.create(this.mkEnv(ent), ExprDict.EMPTY),
                ExtendedEnv.create(this.mkEnv(ent), ExprDict.EMPTY), 
                ufn);
            return text;
        }
        
        /// <summary>
        /// Delegates directly to the model without a dependency check or removing the display name.
        /// </summary>
        public virtual void removeUFExpr(EntityAttrRef attr)
        {
            logicMM.removeUFExpr(attr);
        }
        
        /// <summary>
        /// Shows a modal error box with only an OK button and the dictionary's error caption.
        /// </summary>
        void showError(Model messageM)
        {
            MsgBox.show(pc, cf, MsgBoxIcon.createERROR(), dictionary.getMessageError(), messageM, ButtonsConsts.OK, dictionary);
        }
    }
}
