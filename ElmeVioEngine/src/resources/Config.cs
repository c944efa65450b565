/*
 * Holds the engine's COM identity strings. The interface, implementation and event GUIDs and the
 * program ID match the attribute values on the engine types, so change them together.
 */
using System;
using System.Runtime.InteropServices;

namespace elmevio.engine.resources
{
	[ComVisible(false)]
	public class Config
	{
		public const String TYPE_LIB_GUID = "FEF1F2F4-0000-4ecf-B448-202D44B7CF6C";
		public const String INTERFACE_GUID = "FEF1F2F4-000A-4ecf-B448-202D44B7CF6C";
		public const String IMPLEMENTATION_GUID = "FEF1F2F4-000B-4ecf-B448-202D44B7CF6C";
		public const String DISPATCH_GUID = "FEF1F2F4-000D-4ecf-B448-202D44B7CF6C";
		public const String PROGRAM_ID = "ElmeVioEngine.2.0";
		public const string ASSEMBLY_VERSION = "2.0.0.0";
	}
}
