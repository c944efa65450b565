using System;
using ocean.common;

namespace elmevio.ui.appLogic.dialogs {
    public class ButtonsConsts {

        /// <summary>
        /// The three flags and trailing flag select which message-box buttons appear in addition to
        /// the defaults; OK sets none of them.
        /// </summary>
        public static readonly MsgBoxButtons OK = new MsgBoxButtons(new Boolean?[] {false, false, false}, false);
        public static readonly MsgBoxButtons OK_CANCEL = new MsgBoxButtons(new Boolean?[] {false, true, false}, false);
        public static readonly MsgBoxButtons YES_NO = new MsgBoxButtons(new Boolean?[]{true, false, false}, false);
        /// <summary>
        /// Same flags as YES_NO; only the trailing flag differs, which adds Cancel.
        /// </summary>
        public static readonly MsgBoxButtons YES_NO_CANCEL = new MsgBoxButtons(new Boolean?[]{true, false, false}, true);
    }
}
