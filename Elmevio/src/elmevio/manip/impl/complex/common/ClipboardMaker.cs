/*
 * Wraps cut or copied report content into a ContentClipboardExt. The two public entry points
 * differ only in the cutPar flag they store. When the schema has no entities, relationships or
 * functions, the content is stored unchanged with empty tails. Otherwise ArtRemapper maps the
 * content and supplies the data context.
 */
using elmevio.manip.impl.data;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.query;

namespace elmevio.manip.impl.complex.common
{	
	public class ClipboardMaker
	{
		public static ContentClipboardExt createContentClipboard (ERSchema schema, DataContext context, RSContent clipboardContent, ReportSchema reportAfterCut, RSReportContPtr ptr)
		{
			ContentClipboardExt clipboard = doCreateContentClipboard (schema, context, clipboardContent, reportAfterCut, ptr, false);
			return clipboard;
		}
		public static ContentClipboardExt createCutParClipboard (ERSchema schema, DataContext context, RSContent clipboardContent, ReportSchema reportAfterCut, RSReportContPtr ptr)
		{
			ContentClipboardExt clipboard = doCreateContentClipboard (schema, context, clipboardContent, reportAfterCut, ptr, true);
			return clipboard;
		}
		
		private static ContentClipboardExt doCreateContentClipboard (ERSchema schema, DataContext context, RSContent clipboardContent, ReportSchema reportAfterCut, RSReportContPtr ptr, bool cutPar)
		{
			// An empty schema has nothing to remap against, so remapping is skipped.
			if (schema.eq (ERSchema.create (EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY))) {
				ContentClipboardExt result = ContentClipboardExt.create (elmevio.reportschema.clipboard.ClipboardDataContext.create (EntityTails.EMPTY, ValueTails.EMPTY), clipboardContent, cutPar, null);
				return result;
			}
			else {
				// remap() must run before getContent and getContext return the mapped values.
				ArtRemapper art = new ArtRemapper (schema, context, clipboardContent, reportAfterCut, ptr);
				art.remap ();
				clipboardContent = art.getContent ();
				elmevio.reportschema.clipboard.ClipboardDataContext clipContext = art.getContext ();
				ContentClipboardExt resultK = ContentClipboardExt.create (clipContext, clipboardContent, cutPar, null);
				return resultK;
			}
		}
	}
}
