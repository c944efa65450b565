/*
 * Turns clipboard content of three kinds into one report clipboard and wraps it in a paste
 * command. Own-format data is used as it is, HTML is imported against the selection at the caret,
 * and plain text is converted with the insert font. Any other kind raises an error. The returned
 * command has an empty local part and carries the paste as a remote report command.
 */
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.logic.common;
using elmevio.logic.intf.types;
using elmevio.logic.reportinfo;
using elmevio.logic.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.logic.impl
{
	public class PasteMgr
	{
		private readonly ManipInfo manip;
		private readonly Sybelia sybelia;
		public PasteMgr( ManipInfo manip, Sybelia sybelia )
		{
			this.manip = manip;
			this.sybelia = sybelia;
		}
		public virtual ExecuteCmd paste( ERSchema schema, elmevio.logic.intf.types.ELState els, elmevio.convertschema.ClipboardDataToPaste data, elmevio.reportschema.SelectedRemapperArray remapper )
		{
			LogicCmds cmd = LogicCmds.EMPTY;
			RSClipboard clipboard;
			if( data.isOwn() )
			{
				clipboard = data.asOwn();
			}
			else if( data.isHtml() )
			{
				ReportSchema doc = els.getState().getReport();
				// This local ManipInfo, built on a new manip instance, hides the field of the same
				// name and is used only to compute the caret selection for the HTML import.
				ManipInfo manip = new ManipInfo( elmevio.manip.ManipFactory.create(), this.sybelia );
				DataMode mode = DataMode.create( DataModeKind.createNormal(), DataModeBody.createData( els.getData() ), els.getSimpleDict() );
				RSSel sel = manip.getSel( ReportWithData.create( els.getState().getReport(), mode ), ELStateHelper.getCaretPos( els ) );
				clipboard = this.sybelia.tryImportHtml( doc, sel, data.asHtml() );
				// A failed HTML import is only logged, and an empty clipboard is pasted so that a
				// command is still returned.
				if( clipboard == null )
				{
					Err.info( "Wrong Html" );
					clipboard = RSClipboard.createEmpty();
				}
			}
			else if( data.isTxt() )
			{
				clipboard = TxtConverter.convertTxtToRSClipboard( data.asTxt(), this.manip.getInsertFont( els ) );
			}
			else
			{
				throw Err.errM( data );
			}
			// The local command stays EMPTY, so all the work of the paste happens in the remote
			// report command.
			ExecuteCmd res = ExecuteCmd.create( cmd, RemoteCmd.createReportCmd( ReportCmd.mkPaste( els.getUserId(), schema, clipboard, remapper, this.manip.getInsertFont( els ) ) ) );
			return res;
		}
	}
}
