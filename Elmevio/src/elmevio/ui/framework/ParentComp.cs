/*
 * Names the WinForms parent of a window: a Form, a plain Control, or neither. At most one field is
 * set by any constructor. getParent returns whichever is present and throws through Err.err for
 * the unknown kind, so callers check isUnknown first.
 */
using System.Windows.Forms;

using ocean.common;

namespace elmevio.ui.framework
{
	public sealed class ParentComp
	{
		private readonly Form frameOrNull;
		private readonly Control controlOrNull;

		public ParentComp(Form frame) {
			frameOrNull = frame;
			controlOrNull = null;
		}
		public ParentComp(Control control) {
			frameOrNull = null;
			controlOrNull = control;
		}

		public ParentComp() {
			frameOrNull = null;
			controlOrNull = null;
		}

		public bool isFrame() {
			return frameOrNull != null;
		}
		public bool isControl() {
			return controlOrNull != null;
		}

		public bool isUnknown() {
			return frameOrNull == null && controlOrNull == null;
		}

		public Control getParent() {
			if (frameOrNull != null) {
				return frameOrNull;
			}
			if (controlOrNull != null) {
				return controlOrNull;
			}
			throw Err.err();
		}
	} // class
} // package
