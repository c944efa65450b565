/*
 * Declares the dual COM interface that clients use to render reports. A client sets the data
 * source, report, page range, printer, export path, language and prompting, then calls one action:
 * print, PDF or XLS export, preview, or edit. Report parameters are read and written by index, and
 * each count method gives the bound for its index. InProgress and the Quit event tell the caller
 * when the action has ended.
 */
using System;
using System.Runtime.InteropServices;

namespace elmevio.engine
{
	[ComVisible(true)]
	[Guid("FEF1F2F4-000A-4ecf-B448-202D44B7CF6C")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ElmeVioEngine
	{
		#region Render operations

        /// <summary>
        /// Dispatch IDs are grouped by role: 0x1xx settings, 0x2xx actions, 0x3xx parameters, 0x4xx
        /// status and 0xfff Quit. Late-bound clients call by these numbers, so the numbers must
        /// stay fixed.
        /// </summary>
        [DispId(0x101)] String DataSource { get; set; }
        [DispId(0x102)] String ReportFilePath { get; set; }
        [DispId(0x103)] String UFNFilePath { get; set; }
        [DispId(0x104)] int FromPage { get; set; }
        [DispId(0x105)] int ToPage { get; set; }
        [DispId(0x106)] String PrinterDeviceName { get; set; }
        [DispId(0x107)] String ExportOutFilePath { get; set; }
        [DispId(0x108)] String Language { get; set; }
        [DispId(0x109)] bool Prompting { get; set; }

        [DispId(0x201)] void Print();
        [DispId(0x202)] void ExportToPDF();
        [DispId(0x203)] void ExportToXLS();
        [DispId(0x205)] void PrintOut();
        [DispId(0x206)] void View();

		#endregion

		#region Edit operations
        [DispId(0x207)] void Edit();
		#endregion

		#region Parameters operations
		[DispId(0x301)]
		int GetValueParametersCount();

		[DispId(0x302)]
		int GetEntityParametersCount();

		/// <summary>
		/// An entity parameter holds several keys: entityIndex picks the entity and keyIndex picks
		/// one of its keys.
		/// </summary>
		[DispId(0x304)]
		int GetEntityParameterKeysCount(int entityIndex);

		[DispId(0x303)]
		String GetEntityParameterKeyName(int entityIndex, int keyIndex);

		[DispId(0x305)]
		String GetEntityParameterKeyType(int entityIndex, int keyIndex);

		[DispId(0x306)]
		String GetEntityParameterKeyValue(int entityIndex, int keyIndex);

		[DispId(0x307)]
		String GetEntityParameterName(int entityIndex);

		[DispId(0x308)]
		String GetValueParameterName(int index);

		[DispId(0x309)]
		String GetValueParameterType(int index);

		[DispId(0x30a)]
		String GetValueParameterValue(int index);

		[DispId(0x30B)]
		void SetEntityParameterKeyValue(int entityIndex, int keyIndex, String value);

		[DispId(0x30C)]
		void SetValueParameterValue(int index, String value);

		[DispId(0x30D)]
		String GetEntityParameterType(int entityIndex);
		
		/// <summary>
		/// A list parameter holds several values, and listIndex picks one of its
		/// GetListParameterItemsCount items.
		/// </summary>
		[DispId(0x311)]
		int GetListParametersCount();

		[DispId(0x312)]
		String GetListParameterName(int index);

		[DispId(0x313)]
		String GetListParameterType(int index);

		[DispId(0x314)]
		int GetListParameterItemsCount(int index);

		[DispId(0x315)]
		String GetListParameterValue(int index, int listIndex);

		[DispId(0x316)]
		void SetListParameterValue(int index, int listIndex, String value);
		
		#endregion

		[DispId(0x401)] bool InProgress { get; }
		[DispId(0x402)] bool EditEnabled { get; }
        /// <summary>
        /// COM clients receive this through the Quit method of the event interface, which has the
        /// same name.
        /// </summary>
        [DispId(0xfff)] event QuitHandler Quit;
	}
}
