/*
 * Hands out the report-editing manipulator objects, one factory method per area of the report such
 * as text, selection, styles, tables, headers, charts and data. Each call builds a new instance
 * instead of reusing one, so a caller that needs to keep state must hold on to the object it got.
 * ManipulatorImpl has no fields, and the factories need no call order. Expression work goes
 * through the nested ExpressionManipAdapter instead. Its methods hold no logic of their own: they
 * forward to static helpers, mostly ExpressionManipImpl, with tryGetUFExprContent going to
 * TextElemsManip and the two expression tests going to ExprHelper.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;


namespace elmevio.manip.impl
{
	/// <summary> This class implements the interface: Manipulator</summary>
	public class ManipulatorImpl : elmevio.manip.intf.Manipulator
	{

        public virtual elmevio.manip.intf.TextManip getTextManip()
        {
            // A fresh TextManipImpl is built on every call, so two calls return two distinct
            // objects and nothing set on one is seen through the other; every factory below
            // follows the same pattern.
            elmevio.manip.intf.TextManip textManip = new elmevio.manip.impl.TextManipImpl();       
            return textManip;
        }
        
        public virtual elmevio.manip.intf.SelManip getSelManip()
        {
            elmevio.manip.intf.SelManip selManip = new elmevio.manip.impl.SelManipImpl();
            return selManip;
        }
        
        public virtual elmevio.manip.intf.StyleManip getStyleManip()
        {
            elmevio.manip.intf.StyleManip styleManip = new elmevio.manip.impl.StyleManipImpl();
            return styleManip;
        }
        
        public virtual elmevio.manip.intf.ColumnWidthManip getColumnWidthManip()
        {
            elmevio.manip.intf.ColumnWidthManip columnWidthManip = new elmevio.manip.impl.ColumnWidthManipImpl();
            return columnWidthManip;
        }
        
        public virtual elmevio.manip.intf.HeaderManip getHeaderManip()
        {
            elmevio.manip.intf.HeaderManip headerManip = new elmevio.manip.impl.HeaderManipImpl();
            return headerManip;
        }
        
        public virtual elmevio.manip.intf.TableManip getTableManip()
        {
            elmevio.manip.intf.TableManip tableManip = new elmevio.manip.impl.TableManipImpl();
            return tableManip;
        }
        
        public virtual elmevio.manip.intf.ContentModifiersManip getContentModifiersManip()
        {
            elmevio.manip.intf.ContentModifiersManip contentModifiersManip = new elmevio.manip.impl.ContentModifiersManipImpl();
            return contentModifiersManip;
        }

	
        public virtual elmevio.manip.intf.ExpressionManip getExpressionManip()
        {
            // Unlike the other factories, this one passes the manipulator itself into the product,
            // and the adapter keeps it in its outer field; a new adapter is still made on each
            // call.
            elmevio.manip.intf.ExpressionManip expressionManip = new ExpressionManipAdapter(this);
            return expressionManip;
        }
        
        public virtual elmevio.manip.intf.GridVsIterManip getGridVsIterManip()
        {
            elmevio.manip.intf.GridVsIterManip gridVsIterManip = new elmevio.manip.impl.GridVsIterManipImpl();
            return gridVsIterManip;
        }
        
        public virtual elmevio.manip.intf.EntityManip getEntityManip()
        {
            elmevio.manip.intf.EntityManip entityManip = new elmevio.manip.impl.EntityManipImpl();
            return entityManip;
        }
        public virtual elmevio.manip.intf.ExprMakerManip getFolioManip()
        {
            // The method is named for a folio manipulator, but the object it builds and returns is
            // an ExprMakerManipImpl, typed as ExprMakerManip.
            elmevio.manip.intf.ExprMakerManip folioManip = new elmevio.manip.impl.ExprMakerManipImpl();
            return folioManip;
        }

        public virtual elmevio.manip.intf.CaretManip getCaretManip()
        {
            elmevio.manip.intf.CaretManip caretManip = new elmevio.manip.impl.CaretManipImpl();
            return caretManip;
        }
    
        public virtual elmevio.manip.intf.GroupByManip getGroupManip()
        {
            // The product here is a GroupByManipImpl, returned through the GroupByManip interface.
            elmevio.manip.intf.GroupByManip groupManip = new elmevio.manip.impl.GroupByManipImpl();
            return groupManip;
        }
        
        public virtual elmevio.manip.intf.GridManip getGridManip()
        {
            elmevio.manip.intf.GridManip gridManip = new elmevio.manip.impl.GridManipImpl();
            return gridManip;
        }
        public virtual elmevio.manip.intf.PageHeadresManip getPageHeadresManip()
        {
            elmevio.manip.intf.PageHeadresManip pageHeadresManip = new elmevio.manip.impl.PageHeadresManipImpl();
            return pageHeadresManip;
        }
        
        public virtual elmevio.manip.intf.RptLinksManip getRptLinksManip()
        {
            elmevio.manip.intf.RptLinksManip rptLinksManip = new elmevio.manip.impl.RptLinksManipImpl();
            return rptLinksManip;
        }        
        
        public virtual elmevio.manip.intf.ChartManip getChartManip()
        {
            elmevio.manip.intf.ChartManip chartManip = new elmevio.manip.impl.ChartManipImpl();
            return chartManip;
        }
        
        public virtual elmevio.manip.intf.ImageManip getImageManip()
        {
            elmevio.manip.intf.ImageManip imageManip = new elmevio.manip.impl.ImageManipImpl();
            return imageManip;
        }
        
        public virtual elmevio.manip.intf.DataManip getDataManip()
        {
            elmevio.manip.intf.DataManip dataManip = new elmevio.manip.impl.DataManipImpl();
            return dataManip;
        }
        
        
        
        /// <summary>
        /// Implements ExpressionManip by delegation: each expression method passes its arguments to
        /// a static helper and returns the helper's answer. How null or invalid input is handled is
        /// decided by those helpers. isFilterExpr is the one method that reshapes the answer,
        /// turning a lookup into a bool.
        /// </summary>
        public class ExpressionManipAdapter : elmevio.manip.intf.ExpressionManip
        {

            /// <summary>
            /// Holds the ManipulatorImpl that created this adapter; it is assigned only in the
            /// constructor.
            /// </summary>
            private ManipulatorImpl outer;

            public virtual elmevio.manip.intf.types.ExprCorrectOption checkExprCorrect(
                System.String expr ,
                elmevio.reportschema.document.ReportSchema  schema ,
                elmevio.odl.intf.types.erschema.ERSchema  ers ,
                elmevio.reportschema.selAndPtrs.RSSel  sel ,
                elmevio.ufn.intf.types.UFNames  ufn)
            {
                // This overload checks the expression against a report schema and a selection,
                // while the overload below takes the entity schema with explicit main and folio
                // environments; both go to the matching ExpressionManipImpl.checkExprCorrect.
                elmevio.manip.intf.types.ExprCorrectOption returnObj = 
                ExpressionManipImpl.checkExprCorrect( expr , schema , ers , sel , ufn );
                return returnObj;
            }
            public virtual elmevio.manip.intf.types.ExprCorrectOption checkExprCorrect(
                System.String expr ,
                elmevio.odl.intf.types.erschema.ERSchema  ers ,
                elmevio.ufn.intf.types.UFNames  ufn ,
                elmevio.odl.intf.types.query.ExtendedEnv  env ,
                elmevio.odl.intf.types.query.ExtendedEnv  folioEnv)
            {
                // The main environment and the folio environment are passed in the same order the
                // caller gives them.
                elmevio.manip.intf.types.ExprCorrectOption returnObj = 
                ExpressionManipImpl.checkExprCorrect( expr , ers , ufn , env , folioEnv );
                return returnObj;
            }
            public virtual elmevio.odl.intf.types.query.ValueExpr tryParseValueExpr(
                System.String text ,
                elmevio.odl.intf.types.query.ExtendedEnv  env ,
                elmevio.ufn.intf.types.UFNames  ufn ,
                elmevio.odl.intf.types.erschema.ERSchema  er)
            {
                // The parsed expression comes straight from ExpressionManipImpl.tryParseValueExpr,
                // with the parameters kept in their order.
                elmevio.odl.intf.types.query.ValueExpr returnObj = 
                ExpressionManipImpl.tryParseValueExpr( text , env , ufn , er );
                return returnObj;
            }
            public virtual elmevio.odl.intf.types.query.ForExpr tryParseForExpr(
                System.String text ,
                elmevio.odl.intf.types.query.ExtendedEnv  env ,
                elmevio.ufn.intf.types.UFNames  ufn ,
                elmevio.odl.intf.types.erschema.ERSchema  schema)
            {
                elmevio.odl.intf.types.query.ForExpr returnObj = 
                ExpressionManipImpl.tryParseForExpr( text , env , ufn , schema );
                return returnObj;
            }
            public virtual System.String prettyPrintExpr(
                elmevio.reportschema.document.ExprKind  expr ,
                elmevio.odl.intf.types.query.ExtendedEnv  env ,
                elmevio.odl.intf.types.query.ExtendedEnv  folioEnv ,
                elmevio.ufn.intf.types.UFNames  ufn ,
                elmevio.odl.intf.types.erschema.ERSchema  er)
            {
                // This prettyPrintExpr overload prints an ExprKind using both the main and the
                // folio environment; the overloads further down cover ValueExpr and ExprHolder.
                System.String returnObj = 
                ExpressionManipImpl.prettyPrintExpr( expr , env , folioEnv , ufn , er );
                return returnObj;
            }
            public virtual elmevio.reportschema.document.ReportSchema convertExpressions(
                elmevio.reportschema.document.ReportSchema  report ,
                elmevio.odl.intf.types.erschema.ERSchema  schema ,
                elmevio.ufn.intf.types.UFExprs  exprs)
            {
                // The whole report is handed to ExpressionManipImpl together with the user-defined
                // expressions, and the ReportSchema it gives back is returned.
                elmevio.reportschema.document.ReportSchema returnObj = 
                ExpressionManipImpl.convertExpressions( report , schema , exprs );
                return returnObj;
            }
            public virtual System.String prettyPrintForExpr(
                elmevio.odl.intf.types.query.ForExpr  expr ,
                elmevio.odl.intf.types.query.ExtendedEnv  env ,
                elmevio.ufn.intf.types.UFNames  ufn ,
                elmevio.odl.intf.types.erschema.ERSchema schema)
            {
                System.String returnObj = 
                ExpressionManipImpl.prettyPrintForExpr( expr , env , ufn , schema );
                return returnObj;
            }
            public virtual elmevio.reportschema.clipboard.RSClipboard tryGetUFExprContent(
                elmevio.ufn.intf.types.UFExpr  expr ,
                elmevio.reportschema.clipboard.EntityTail  tail ,
                elmevio.reportschema.document.ReportSchema  report ,
                elmevio.odl.intf.types.erschema.ERSchema  schema ,
                elmevio.manip.intf.types.NewElemStyle  elemStyle)
            {
                // Content for a user-defined expression is built by complex.TextElemsManip rather
                // than ExpressionManipImpl, with the entity tail and the new-element style passed
                // through to it.
                elmevio.reportschema.clipboard.RSClipboard returnObj = 

                elmevio.manip.impl.complex.TextElemsManip.tryGetUFExprContent( expr , tail , report , schema , elemStyle );
                return returnObj;
            }
            public virtual elmevio.reportschema.document.ReportSchema prettyPrint(
                elmevio.reportschema.document.ReportSchema  report ,
                elmevio.odl.intf.types.erschema.ERSchema  schema ,
                elmevio.ufn.intf.types.UFNames  ufn )
            {
                // The interface method is called prettyPrint, but the helper it calls is
                // ExpressionManipImpl.print; it takes a whole ReportSchema and returns one.
                elmevio.reportschema.document.ReportSchema returnObj = 
                ExpressionManipImpl.print( report , schema , ufn );
                return returnObj;
            }
            public virtual System.String prettyPrintExpr(
                elmevio.odl.intf.types.query.ValueExpr  expr ,
                elmevio.ufn.intf.types.UFNames  ufn ,
                elmevio.odl.intf.types.query.ExtendedEnv  env ,
                elmevio.odl.intf.types.erschema.ERSchema  er)
            {
                // The caller gives ufn before env, but the helper expects env before ufn, so the
                // two are swapped here; keep that mapping if either signature changes.
                System.String returnObj = 
                ExpressionManipImpl.prettyPrintExpr( expr , env , ufn , er );
                return returnObj;
            }
            public virtual System.String prettyNicePrintExpr(
                elmevio.odl.intf.types.query.ValueExpr  expr ,
                elmevio.ufn.intf.types.UFNames  ufn ,
                elmevio.odl.intf.types.query.ExtendedEnv  env ,
                elmevio.odl.intf.types.erschema.ERSchema  er)
            {
                // The same swap as in the ValueExpr prettyPrintExpr applies here: env goes ahead
                // of ufn in the helper call.
                System.String returnObj = 
                ExpressionManipImpl.prettyNicePrintExpr( expr , env , ufn , er );
                return returnObj;
            }
        public virtual System.String prettyPrintExpr(
        elmevio.reportschema.ExprHolder  expr ,
        elmevio.odl.intf.types.query.ExtendedEnv  env ,
        elmevio.odl.intf.types.query.ExtendedEnv  folioEnv ,
        elmevio.ufn.intf.types.UFNames  ufn ,
        elmevio.odl.intf.types.erschema.ERSchema  er)
        {
            // This overload takes an ExprHolder and both environments, and forwards them to
            // ExpressionManipImpl in the caller's order.
            System.String returnObj = 
            ExpressionManipImpl.prettyPrintExpr( expr , env , folioEnv , ufn , er );
            return returnObj;
        }
        public virtual bool isDefaultSortExpr( elmevio.reportschema.document.Expr  expr )
        {
            // The answer is true exactly when ExprHelper.isValueExpr classes the expression as a
            // value expression; no other test takes part.
            bool returnObj = 
            elmevio.manip.impl.expr.ExprHelper.isValueExpr( expr );
            return returnObj;
        }
        public virtual bool isFilterExpr( elmevio.reportschema.document.Expr  expr )
        {
            // An expression counts as a filter here when ExprHelper.tryGetVarRef finds a variable
            // reference in it; a null lookup result gives false.
            bool returnObj = 
            elmevio.manip.impl.expr.ExprHelper.tryGetVarRef( expr ) != null;
            return returnObj;
        }
        public virtual System.String prettyPrintLinkExpr(
        elmevio.odl.intf.types.query.LinkExpr  expr ,
        elmevio.odl.intf.types.query.ExtendedEnv  env ,
        elmevio.ufn.intf.types.UFNames  ufn ,
        elmevio.odl.intf.types.erschema.ERSchema  er)
        {
            // Link expressions are printed by their own helper, with the environment placed before
            // ufn, as in the parameter list.
            System.String returnObj = 
            ExpressionManipImpl.prettyPrintLinkExpr( expr , env , ufn , er );
            return returnObj;
        }
        public virtual elmevio.odl.intf.types.query.LinkPath tryParseLinkPath(
        System.String text ,
        elmevio.odl.intf.types.query.ExtendedEnv  env ,
        elmevio.ufn.intf.types.UFNames  ufn ,
        elmevio.odl.intf.types.erschema.ERSchema  er)
        {
            elmevio.odl.intf.types.query.LinkPath returnObj = 
            ExpressionManipImpl.tryParseLinkPath( text , env , ufn , er );
            return returnObj;
        }
        public virtual elmevio.odl.intf.types.query.ValueExpr remapExpr(
        elmevio.odl.intf.types.erschema.ERSchema  ers ,
        elmevio.odl.intf.types.query.QueryEnv  env ,
        elmevio.odl.intf.types.query.ValueExpr  expr ,
        elmevio.odl.intf.types.erschema.EntityRef  entityRef ,
        elmevio.odl.intf.types.query.EnvRef  envRef ,
        elmevio.odl.intf.types.query.LinkPath  path)
        {
            // All six arguments go to ExpressionManipImpl.remapExpr in the same order, and the
            // remapped ValueExpr it builds is returned.
            elmevio.odl.intf.types.query.ValueExpr returnObj = 
            ExpressionManipImpl.remapExpr( ers , env , expr , entityRef , envRef , path );
            return returnObj;
        }
        public virtual elmevio.odl.intf.types.query.ValueExpr inline(
        elmevio.odl.intf.types.query.ValueExpr  vExpr ,
        elmevio.odl.intf.types.query.ExtendedEnv  env ,
        elmevio.odl.intf.types.erschema.ERSchema  schema)
        {
            // Inlining uses only the extended environment and the schema; no user-defined names
            // are involved.
            elmevio.odl.intf.types.query.ValueExpr returnObj = 
            ExpressionManipImpl.inline( vExpr , env , schema );
            return returnObj;
        }
        public
            ExpressionManipAdapter(ManipulatorImpl manipulator)
        {
            // Stores the owning manipulator before the ObjectImpl.getClass call is made on the
            // same object.
            outer = manipulator;
            ObjectImpl.getClass( manipulator );
        }
        /// <summary> Overrides the Object.MemberwiseClone method.</summary>
        /// <exception cref="CloneNotSupportedException">
        /// if the object's class does not support the method
        /// </exception>
        public virtual System.Object MemberwiseClone()
        {
            // ObjectImpl.clone runs first, so if it throws, as the doc comment allows for a class
            // without clone support, no copy is made. Otherwise base.MemberwiseClone gives a
            // shallow copy whose outer field still refers to the same manipulator.
            ObjectImpl.clone( this );
            System.Object returnObject = base.MemberwiseClone();
            return returnObject;
        }
        /// <summary> Overrides the Object.ToString method.</summary>
        public override System.String ToString()
        {
            // The text comes from the runtime helper ObjectImpl.jloToString, not from any field of
            // the adapter.
            System.String returnObject = ObjectImpl.jloToString( this );
            return returnObject;
        }
    }
        
        
        /// <summary> Overrides the Object.MemberwiseClone method.</summary>
        /// <exception cref="CloneNotSupportedException">
        /// if the object's class does not support the method
        /// </exception>
        public virtual System.Object MemberwiseClone()
        {
            // This follows the same order as the adapter: the ObjectImpl.clone call first, then a
            // shallow copy. ManipulatorImpl has no fields, so the copy carries no state.
            ObjectImpl.clone( this );
            System.Object returnObject = base.MemberwiseClone();
            return returnObject;
        }
        /// <summary> Overrides the Object.ToString method.</summary>
        public override System.String ToString()
        {
            System.String returnObject = ObjectImpl.jloToString( this );
            return returnObject;
        }
        
	}
}
