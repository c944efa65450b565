/*
 * Converts a group-by query expression into the text shown in a dialog, and parses the edited
 * dialog text back into an expression. Each public static entry point builds a short-lived
 * instance that holds the text functions, environment, name table and schema, then calls the
 * private method of the same name. Both directions handle the iteration expression first and
 * extend the environment with its variables. Group items are then printed or parsed in that
 * extended environment. Parsing stops at the first failure and reports whether the iteration or a
 * numbered item failed.
 */
#region Using Directives

using System;

using elmevio.odl.intf.types.erschema;
using elmevio.odl;
using elmevio.odl.intf.types.query;
using elmevio.odl.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.mgrs.types;

using ocean.common;

#endregion Using Directives

namespace elmevio.ui.appLogic.mgrs 
{
    public class GroupByDialogTextUtils
    {
        private readonly ExprTextFunc exprTextFunc;
        private readonly ExtendedEnv env;
        private readonly UFNames ufn;
        private readonly ERSchema er;
        
        /// <summary>
        /// Every parsed group-by gets this constant boolean true as its filter, because the dialog
        /// carries no filter text.
        /// </summary>
        private static readonly ValueExpr TRUE_FILTER = ValueExpr.createConstVal(elmevio.odl.intf.types.datatypes.TypedValue.create("true", elmevio.odl.intf.types.datatypes.DataType.createBoolean()));
        
        private GroupByDialogTextUtils(
                ExprTextFunc exprTextFunc, ExtendedEnv env, UFNames ufn, ERSchema er) 
        {
            this.exprTextFunc = exprTextFunc;
            this.env = env;
            this.ufn = ufn;
            this.er = er;
        }
        
        public static GroupByDialogM printGroupByExpr(GroupByExpr gbExpr,
               ExprTextFunc exprTextFunc, ExtendedEnv env, UFNames ufn, ERSchema er)
        {
            GroupByDialogTextUtils instance = new GroupByDialogTextUtils(exprTextFunc, env, ufn, er);
            return instance.printGroupByExpr(gbExpr);
        }

        public static GroupByParseRes parseGroupByDialogResult(GroupByDialogM gb,
                ExprTextFunc exprTextFunc, ExtendedEnv env, UFNames ufn, ERSchema erschema)
        {
            GroupByDialogTextUtils instance = new GroupByDialogTextUtils(exprTextFunc, env, ufn, erschema);
            return instance.parseGroupByDialogResult(gb);
        }

        /// <summary>
        /// Walks the group items in order, printing expression items with kind Expr and entity
        /// items with kind Link; any other item throws. Printing failures become empty text, so the
        /// dialog gets one item per group item.
        /// </summary>
        private GroupByDialogM printGroupByExpr(GroupByExpr gbExpr)
        {
            String iterText = printIterExpr(gbExpr.getIter());
            
            // compute and pass the iter env down,
            // because the iter vars are visible inside the items (the group key)
            ExtendedEnv iterEnv = getIterEnv(gbExpr, env);
                     
            // add returns the collection to keep, so the result is reassigned on each step.
            GroupByDialogItems items = GroupByDialogItems.EMPTY;
            GroupItems exprs = gbExpr.getGroupItems();
            for(int i = 0; i < exprs.size(); i++)
            {
                GroupItem grpItem = exprs.get(i);
                if (grpItem.isExpr()) {                    
                    String exprText = printExpr(grpItem.asExpr(), iterEnv);
                    items = items.add(GroupByDialogItem.create(exprText, GroupItemKind.createExpr()));
                }
                else if (grpItem.isEntity()) {                    
                    String linkText = printLink(grpItem.asEntity(), iterEnv);
                    items = items.add(GroupByDialogItem.create(linkText, GroupItemKind.createLink())); 
                } else {
                    throw Err.errM(grpItem);
                }
            }

            return GroupByDialogM.create(iterText, items);
        }
        
        /// <summary>
        /// If the environment cannot be extended, this falls back to the outer environment so
        /// printing still goes ahead. The parse side's tryExtendEnv returns null instead, so
        /// parsing can report a failure.
        /// </summary>
        private ExtendedEnv getIterEnv(GroupByExpr gbExpr, ExtendedEnv env) 
        {
            QueryEnv extendedEnv = ODLFactory.createEnvUtils(er).tryExtendEnv(
                env.getEnv(), ForExprHelpers.toForExpr(gbExpr.getIter()), EnvIdent.createUnknown());            
            return extendedEnv == null ?  env : env.setEnv(extendedEnv); // should not happen
        }  
        private String printLink(LinkPath path, ExtendedEnv iterEnv) 
        {             
            // The bare link path is wrapped in a LinkExpr rooted at a local environment reference
            // so the link-expression printer can print it.
            String text = exprTextFunc.tryPrettyPrintLinkExpr(
                            LinkExpr.create(EnvRef.create(EnvRefKind.mkLocal(0,0), EntityRef.create("")), path), 
                            ufn, iterEnv);
            return text == null ? "" : text;
        }
        
        private String printExpr(ValueExpr expr, ExtendedEnv env)
        {
            String text = exprTextFunc.tryPrettyPrintValueExpr(expr, ufn, env);
            return text == null ? "" : text; 
        }

        /// <summary>
        /// The iteration is printed in the outer environment, not the iteration environment that
        /// group items use.
        /// </summary>
        private String printIterExpr(GroupByForExpr expr)
        {
            String text = exprTextFunc.tryPrettyPrintForExpr(ForExprHelpers.toForExpr(expr), env, ufn);
            return text == null ? "" : text; 
        }        
        
        /// <summary>
        /// The iteration text fails with the for-expression reason at any of three stages: it does
        /// not parse, it cannot become a group-by iteration, or the environment cannot be extended
        /// with it. Only then are the items parsed.
        /// </summary>
        private GroupByParseRes parseGroupByDialogResult(GroupByDialogM gb) 
        {
            ForExpr iterExpr = tryParseForExpr(gb.getIterExprText(), env, ufn); 
            if(iterExpr == null) 
            {
                return GroupByParseRes.createFail(GroupByFailReason.createForexpr());
            }
            GroupByForExpr groupByIterExpr = ForExprHelpers.tryToGroupByForExpr(iterExpr);            
            if(groupByIterExpr == null) 
            {
                return GroupByParseRes.createFail(GroupByFailReason.createForexpr());
            }
            // The group-by iteration is turned back into a ForExpr to extend the environment, the
            // same way getIterEnv does when printing.
            ExtendedEnv iterEnv = tryExtendEnv(env, ForExprHelpers.toForExpr(groupByIterExpr), er);            
            if(iterEnv == null) 
            {
                return GroupByParseRes.createFail(GroupByFailReason.createForexpr());
            }
            
            GroupItemsParseRes items = parseGroupByDialogItems(gb.getItems(), iterEnv, ufn);
            if(items.isOk()) 
            {
                return GroupByParseRes.createOk(
                       GroupByExpr.create(groupByIterExpr, items.asOk(), TRUE_FILTER));
            }
            if(items.isFail()) 
            {
                return GroupByParseRes.createFail(GroupByFailReason.createItem(items.asFail()));
            }
            // Reached only if the item result is neither ok nor fail.
            throw Err.errM(items); // unreachable
        }
        /// <summary>
        /// Parses each item with the parser matching its kind, in the iteration environment. The
        /// first item that fails ends the loop with its 1-based position; if the third item fails,
        /// the result is a failure with 3. Position 0 is kept for an empty list.
        /// </summary>
        private GroupItemsParseRes parseGroupByDialogItems(
                GroupByDialogItems items, ExtendedEnv iterEnv, UFNames ufn) 
        {
            GroupItems groupItems = GroupItems.EMPTY;
            for(int i = 0; i < items.size(); i++)
            {
                GroupByDialogItem item = items.get(i);
                GroupItemKind kind = item.getKind();
                if(kind.isExpr())
                {
                    ValueExpr e = exprTextFunc.tryParseValueExpr(item.getExprText(), iterEnv, ufn);
                    if(e == null)
                    {
                        return GroupItemsParseRes.createFail(i + 1);
                    }
                    groupItems = groupItems.add(GroupItem.createExpr(e));                        
                }
                else if(kind.isLink())
                {
                    LinkPath link = exprTextFunc.tryParseLinkPath(item.getExprText(), ufn, iterEnv);
                    if(link == null)
                    {
                        return GroupItemsParseRes.createFail(i + 1);
                    }
                    groupItems = groupItems.add(GroupItem.createEntity(link));
                } 
                else 
                {
                    throw Err.errM(kind);
                }
            }
            // With no items the loop never runs, so this check turns an empty dialog into a
            // failure at position 0 instead of a group-by with no keys.
            if(items.size() == 0) {
                return GroupItemsParseRes.createFail(0);
            }
            return GroupItemsParseRes.createOk(groupItems); 
        }
        
        /// <summary>
        /// Returns null when the schema-based extension fails, so the caller can report a
        /// for-expression failure.
        /// </summary>
        private ExtendedEnv tryExtendEnv(ExtendedEnv env, ForExpr iter, ERSchema erschema)
        {
            QueryEnv extendedEnv = ODLFactory.createEnvUtils(erschema).tryExtendEnv(
                    env.getEnv(), iter, EnvIdent.createUnknown());
            return extendedEnv == null ? null : env.setEnv(extendedEnv);
        }

        /// <summary>
        /// Delegates to the text functions and returns null when the text does not parse.
        /// </summary>
        private ForExpr tryParseForExpr(String text, ExtendedEnv env, UFNames ufn) 
        {
            return exprTextFunc.tryParseForExpr(text, env, ufn);
        }
    }
}
