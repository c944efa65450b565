using System;
using ocean.common;

namespace elmevio.ui.appLogic.dialogs {
    public class ButtonsConsts {

        /// <summary>
        /// The button rows the message boxes use, in the order CustomMsgBox shows them.
        /// </summary>
        public static readonly MsgBoxButtons OK = MsgBoxButtons.EMPTY.add(MsgBoxButton.createOK());
        public static readonly MsgBoxButtons OK_CANCEL = OK.add(MsgBoxButton.createCANCEL());
        public static readonly MsgBoxButtons YES_NO = MsgBoxButtons.EMPTY.add(MsgBoxButton.createYES()).add(MsgBoxButton.createNO());
        public static readonly MsgBoxButtons YES_NO_CANCEL = YES_NO.add(MsgBoxButton.createCANCEL());
    }
}
