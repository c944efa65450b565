/*
 * Adds, changes, removes and looks up report links attached to content, with the link logic itself
 * in complex.ContentLinks. Every link method except getMappings validates its inputs with
 * Validator first, before any other work is done. The editing methods then pass the NewManipResult
 * from ContentLinks through asManipResult, which converts it against the page breaks and carets
 * and validates the output. getLinkSelection resolves a link's stored selection into an RSSel, and
 * getMappings builds one DataRemapper per entity parameter.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;


namespace elmevio.manip.impl
{
	/// <summary>  RptLinksManip implementation
	/// </summary>
	public class RptLinksManipImpl : elmevio.manip.intf.RptLinksManip
	{

        public virtual elmevio.manip.intf.types.ManipResult add(
            elmevio.reportschema.document.ReportSchema report ,
            System.String title ,
            elmevio.reportschema.selAndPtrs.RSSel sel ,
            elmevio.reportschema.RptLinkDest linkDest ,
            elmevio.odl.intf.types.erschema.ERSchema erSchema ,
            elmevio.ufn.intf.types.UFNames ufn ,
            elmevio.reportschema.RSLinePtrs breaks ,
            elmevio.manip.intf.types.RSDualCaretArray carets)
        {
            // The report, the page breaks and the target selection are checked before
            // ContentLinks.add builds the link.
            elmevio.manip.impl.validator.Validator.validate(report ,breaks,sel );
            elmevio.manip.impl.types.NewManipResult result =
                elmevio.manip.impl.complex.ContentLinks.add( report , title , sel , linkDest , erSchema , ufn );
            elmevio.manip.intf.types.ManipResult returnObj = RptLinksManipImpl.asManipResult( result , breaks , carets );
            return returnObj;
        }
		
        public virtual elmevio.manip.intf.types.ManipResult modify(
            elmevio.reportschema.document.ReportSchema report ,
            elmevio.manip.intf.types.ManipLinkModifier modifier ,
            elmevio.odl.intf.types.erschema.ERSchema erSchema ,
            elmevio.ufn.intf.types.UFNames ufn ,
            elmevio.reportschema.RSLinePtrs breaks ,
            elmevio.manip.intf.types.RSDualCaretArray carets)
        {
            // The selection that gets checked is the one held in the modifier's pointer.
            elmevio.manip.impl.validator.Validator.validate(report ,breaks,modifier.getPtr().getSel());
            elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.complex.ContentLinks.modify( report , modifier , erSchema , ufn );
            elmevio.manip.intf.types.ManipResult returnObj = RptLinksManipImpl.asManipResult( result , breaks , carets );
            return returnObj;
        }
		
        public virtual elmevio.manip.intf.types.ManipResult remove(
            elmevio.reportschema.document.ReportSchema report ,
            elmevio.manip.intf.types.ContentSelPtr csPtr ,
            elmevio.reportschema.RSLinePtrs breaks ,
            elmevio.manip.intf.types.RSDualCaretArray carets)
        {
            // Only the selection part of csPtr is checked here, along with the report and the page
            // breaks.
            elmevio.manip.impl.validator.Validator.validate(report ,breaks,csPtr.getSel() );
            elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.complex.ContentLinks.remove( report , csPtr );
            elmevio.manip.intf.types.ManipResult returnObj = RptLinksManipImpl.asManipResult( result , breaks , carets );
            return returnObj;
        }
		
        
        public virtual elmevio.reportschema.document.RSContentLinksPath getCurrentLinks(
            elmevio.reportschema.document.ReportSchema report ,
            elmevio.reportschema.selAndPtrs.RSSel sel)
        {
            elmevio.manip.impl.validator.Validator.validate(report ,sel);
            // The links path from ContentLinks.getSelections is returned as it is; it goes through
            // no conversion and no output validation.
            elmevio.reportschema.document.RSContentLinksPath returnObj = elmevio.manip.impl.complex.ContentLinks.getSelections( report , sel );
            return returnObj;
        }
		
        private static elmevio.manip.intf.types.ManipResult asManipResult(
            elmevio.manip.impl.types.NewManipResult res ,
            elmevio.reportschema.RSLinePtrs breaks ,
            elmevio.manip.intf.types.RSDualCaretArray carets)
        {
            // Shared by add, modify and remove: the result is converted to the interface
            // ManipResult using breaks and carets, then validated, so a failed check shows up
            // after the edit is computed but before it is returned.
            elmevio.manip.intf.types.ManipResult returnObj =
                elmevio.manip.impl.validator.Validator.validate( elmevio.manip.impl.shape.ResultConverter.convert( res , breaks , carets ) );
            return returnObj;
        }
		
        public virtual elmevio.reportschema.selAndPtrs.RSSel getLinkSelection(
            elmevio.reportschema.document.ReportSchema report ,
            elmevio.manip.intf.types.ContentSelPtr csPtr)
        {
            elmevio.reportschema.selAndPtrs.RSSel sel = csPtr.getSel();
            elmevio.manip.impl.validator.Validator.validate(report ,sel);
            // Two indexes in csPtr locate the link: the content index picks an entry among the
            // contents under the selection, and the selection index picks a link within that
            // content. For example, content index 1 and selection index 0 give the first link of
            // the second content entry.
            elmevio.reportschema.selAndPtrs.RSContentStrArray cSArray = elmevio.manip.impl.complex.ContentSel.getContentArray(report , sel );
            elmevio.reportschema.selAndPtrs.RSContentStr cs = cSArray.get(csPtr.getContentIndex() );
            elmevio.reportschema.document.RSContent rSC = cs.getContent();
            elmevio.reportschema.selAndPtrs.RSReportContPtr ptr = cs.getPtr();
            elmevio.reportschema.document.RSContentLink sLink = rSC.getLinks().get(csPtr.getSelIndex() );
            // SelHelper turns the selection stored in the link into an RSSel based at the pointer
            // of the content that holds it.
            elmevio.reportschema.selAndPtrs.RSSel returnSel = elmevio.manip.impl.helpers.SelHelper.convertCondSelToSel( ptr , sLink.getSelection() );
            return returnSel;
        }
        
        public virtual elmevio.reportschema.DataRemapperArray getMappings(
            elmevio.odl.intf.types.erschema.UserdefERSchema ufErSchema ,
            elmevio.reportschema.selAndPtrs.RSSel curSel ,
            elmevio.reportschema.document.ReportSchema report ,
            elmevio.reportschema.document.RSEntityParams paramsToMap ,
            elmevio.ufn.intf.types.UFNames ufn)
        {
            // Each parameter adds one remapper, in the same order as getAll. No parameters
            // gives the empty array.
            elmevio.reportschema.DataRemapperArray remappers = elmevio.reportschema.DataRemapperArray.EMPTY;
            elmevio.reportschema.document.RSEntityParams.Entry[] entries = paramsToMap.getAll();
            for( int i = 0; i < entries.Length ; i++ )
            {
                elmevio.reportschema.document.RSEntityParams.Entry p = entries[i];
                // A null entry throws an internal error at once, so no partly built array is ever
                // returned.
                if ( p == null )
                {
                    throw elmevio.manip.impl.err.ManipErrors.internalError();
                }
                // Each remapper is built from the user-defined schema, the current selection and
                // the report, for one parameter's key and value.
                elmevio.reportschema.DataRemapper remapper = elmevio.manip.impl.data.DataContextUtil.getRemapper(
                    ufErSchema , curSel , report , p.key , p.value , ufn);
                    remappers = remappers.add(remapper );
            }
            return remappers;
        }
        
        public virtual elmevio.manip.intf.types.ContentLinkWithPtr tryFindContentLink(
            elmevio.reportschema.selAndPtrs.RSCaret caret ,
            elmevio.reportschema.document.ReportSchema report)
        {
            // The report is validated together with the caret, and whatever ContentLinks finds at
            // that caret is returned unchanged.
            elmevio.manip.impl.validator.Validator.validate(report ,caret);
            elmevio.manip.intf.types.ContentLinkWithPtr returnObj = elmevio.manip.impl.complex.ContentLinks.tryFindContentLink( caret , report );
            return returnObj;
        }
		
		
        /// <summary> Overrides the Object.MemberwiseClone method.</summary>
        /// <exception cref="CloneNotSupportedException">Cand se clonaza un obiect al unei clase carui Cloneable nu este implementat</exception>
        public virtual System.Object MemberwiseClone()
        {
            // ObjectImpl.clone runs before the shallow copy, so if it throws, the copy is never
            // made.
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
