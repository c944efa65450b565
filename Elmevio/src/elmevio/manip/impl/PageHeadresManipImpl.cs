/*
 * Edits a report's special first-page and last-page header/footer blocks and the spacing of its
 * headers. Report and header objects are handled as values: the code keeps what each setter
 * returns, and the edited report is given back to the caller. setSpecialHeaders turns a change of
 * presence into a ManipResult: it records one change-headers action on an empty result and passes
 * it through ResultConverter and Validator with the page breaks and carets. insertPageNumber first
 * calls setSpecialHeaders when a special block that nr's flags call for is missing, and only then
 * hands the insertion to a TextManipImpl.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;


namespace elmevio.manip.impl
{
	/// <summary>  Implementarea interfetei PageHeadersManip.
	/// Se initializeaza in ManipulatorImpl.
	/// </summary>
	public class PageHeadresManipImpl : elmevio.manip.intf.PageHeadresManip
	{

        public virtual elmevio.reportschema.document.ReportSchema changeHeaderFooterStyle(
            elmevio.manip.intf.types.ManipHeaderFooterStyle style ,
            elmevio.reportschema.document.ReportSchema report)
        {
            elmevio.reportschema.document.RSReportHeaders headers = report.getHeaders();
            // Only the top and bottom space are copied from the style; the headers returned by
            // each setter are kept, and the chained result is put back into the report.
            headers = headers.setTopSpace(style.getTopSpace());
            headers = headers.setBottomSpace(style.getBottomSpace());
            report = report.setHeaders( headers );
            return report;
        }
        
        public virtual elmevio.manip.intf.types.ManipResult setSpecialHeaders(
            elmevio.manip.intf.types.ManipSpecialHeadersPresence headersPresence ,
            int pagesCount ,
            elmevio.reportschema.selAndPtrs.RSReportContPtr context ,
            elmevio.reportschema.document.ReportSchema report ,
            elmevio.reportschema.RSLinePtrs pageBreaks ,
            elmevio.manip.intf.types.RSDualCaretArray carets)
        {
            // The new presence is applied to the report before the result is built, so both the
            // recorded action and the converted result see the updated headers.
            elmevio.reportschema.document.ReportSchema newReport = this.setHeadersPresence( report , headersPresence );
            elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.helpers.ResultHelper.createEmpty( newReport );
            // Exactly one action goes into the shape; it is tied to the given context and carries
            // the new report and the page count.
            elmevio.manip.impl.types.ManipShape shape = result.getShape().add(
                elmevio.manip.impl.types.ManipAction.create( 
                context , 
                elmevio.manip.impl.types.ActionKind.mkChangeHeadersPresence( newReport , pagesCount ) ));
            result = result.setShape( shape );
            // The shape is converted against pageBreaks and carets, and the converted result is
            // validated before it is returned.
            elmevio.manip.intf.types.ManipResult returnObj = elmevio.manip.impl.validator.Validator.validate( elmevio.manip.impl.shape.ResultConverter.convert( result , pageBreaks , carets ) );
            return returnObj;
        }
        
		// -- -- -- | private | -- -- --
		
        private elmevio.reportschema.document.ReportSchema setHeadersPresence(
            elmevio.reportschema.document.ReportSchema rs ,
            elmevio.manip.intf.types.ManipSpecialHeadersPresence headersPresence)
        {
            elmevio.reportschema.document.RSReportHeaders headers = rs.getHeaders();
            headers = this.setHeadersPresence( headers , headersPresence );
            elmevio.reportschema.document.ReportSchema returnObject = rs.setHeaders( headers );
            return returnObject;
        }
        
        private elmevio.reportschema.document.RSReportHeaders setHeadersPresence(
            elmevio.reportschema.document.RSReportHeaders headers ,
            elmevio.manip.intf.types.ManipSpecialHeadersPresence headersPresence)
        {
            elmevio.reportschema.document.HeaderFooter first = headers.tryGetFirst();
            elmevio.reportschema.document.HeaderFooter last = headers.tryGetLast();
            // wantsFirst and wantsLast record whether each block exists now; the wanted state
            // comes from headersPresence.
            bool wantsFirst = ( first == null )?false:true;
            bool wantsLast = ( last == null )?false:true;
            // Only a mismatch changes anything: an existing block that is no longer wanted is
            // dropped to null, and a missing one that is wanted is created empty. For example,
            // when first exists and getFirstPageHFPresent is false, first becomes null; when that
            // flag is true, the existing block is kept with its content.
            if( wantsFirst != headersPresence.getFirstPageHFPresent() ) //iar s-a schimbat lucru
            {   
                if( wantsFirst )
                    first = null;
                else
                    first = this.createEmptyHF();
            }
            if( wantsLast != headersPresence.getLastPageHFPresent() ) //iar s-a schimbat lucru
            {
                if( wantsLast )
                    last = null;
                else
                    last = this.createEmptyHF();                    
            }
            elmevio.reportschema.document.RSReportHeaders returnObject = headers.setFirst( first ).setLast( last );
            return returnObject;
        }
        
        private elmevio.reportschema.document.HeaderFooter createEmptyHF()
        {
            elmevio.reportschema.document.RSContent content = elmevio.manip.impl.helpers.ContentHelper.createEmpty();
            // The same empty content object is passed for both arguments of HeaderFooter.create.
            elmevio.reportschema.document.HeaderFooter returnObject = elmevio.reportschema.document.HeaderFooter.create( content , content );
            return returnObject;
        }
        
        public virtual elmevio.manip.intf.types.ManipResult insertPageNumber(
            elmevio.manip.intf.types.PageNumberPlace headerOrFooterPlace ,
            elmevio.manip.intf.types.FirstLastInsertPgNr nr ,
            int pageCount ,
            elmevio.reportschema.selAndPtrs.RSCaret caret ,
            elmevio.reportschema.selAndPtrs.RSReportContPtr context ,
            elmevio.reportschema.document.ReportSchema report ,
            elmevio.manip.intf.types.RSDualCaretArray caretsArray ,
            elmevio.reportschema.RSLinePtrs pageBreaks ,
            elmevio.odl.intf.types.erschema.ERSchema schema ,
            elmevio.manip.intf.types.NewElemStyle style)
        {
            //:Se apeleaza functie care insereaza Page# (o singura data)
            elmevio.manip.intf.types.ManipSpecialHeadersPresence headersPresence = 
                elmevio.manip.intf.types.ManipSpecialHeadersPresence.create( true , true );
            // The presence starts as both blocks present, then each block the report lacks is
            // turned off, so at this point it mirrors the report.
            if ( report.getHeaders().tryGetFirst() == null )
            {
                headersPresence = headersPresence.setFirstPageHFPresent(false );
            }
            if ( report.getHeaders().tryGetLast() == null )
            {
                headersPresence = headersPresence.setLastPageHFPresent(false );
            }
            // A false flag in nr forces the matching block on. Example: with nr's first flag false
            // and a report with no first block, the first presence goes true, then false, then
            // true again.
            if ( !nr.getFirst() )
            {
                headersPresence = headersPresence.setFirstPageHFPresent(true );
            }
            if ( !nr.getLast() )
            {
                headersPresence = headersPresence.setLastPageHFPresent(true );
            }
            // setSpecialHeaders runs only when a block forced on above is still missing from the
            // report, and its report and carets replace the inputs for the insertion below. If
            // nr's first flag is true and there is no first block, first stays off and this branch
            // does not run for it.
            if ( (!nr.getFirst() && report.getHeaders().tryGetFirst() == null) || 
                (!nr.getLast() && report.getHeaders().tryGetLast() == null) )
            {
                elmevio.manip.intf.types.ManipResult carretcopy = this.setSpecialHeaders( headersPresence , pageCount , context , report , pageBreaks , caretsArray );
                report = carretcopy.getReport();
                caretsArray = carretcopy.getCaretArray();;
            }
            // A new TextManipImpl is built here rather than taken from ManipulatorImpl; it
            // receives the report and carets as they stand after any header change above.
            elmevio.manip.intf.TextManip textManip = new elmevio.manip.impl.TextManipImpl();
            elmevio.manip.intf.types.ManipResult returnObj = textManip.insertPageNumberParagraph( 
            schema ,
                headerOrFooterPlace , //1
                nr , //2
                style , //3
                report , //4
                caret , //5 aici e pozitia caretului
                pageBreaks , //6
                caretsArray); //7
            return returnObj;
        }
        
		
        /// <summary> Overrides the Object.MemberwiseClone method.</summary>
        /// <exception cref="CloneNotSupportedException">
        /// if the object's class does not support the method
        /// </exception>
        public virtual System.Object MemberwiseClone()
        {
            // ObjectImpl.clone runs before the shallow copy, so if it throws, no copy is made.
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
