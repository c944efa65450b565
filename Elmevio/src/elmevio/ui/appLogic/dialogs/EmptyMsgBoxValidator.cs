/*
 * Validates message box results by accepting every one; a shared static instance is provided.
 */
namespace elmevio.ui.appLogic.dialogs
{
    public class EmptyMsgBoxValidator : MsgBoxValidator
    {
        public static readonly MsgBoxValidator INSTANCE = new EmptyMsgBoxValidator();

        public virtual bool isValid(MsgBoxResult result)
        {
            return true;
        }
    }
}
