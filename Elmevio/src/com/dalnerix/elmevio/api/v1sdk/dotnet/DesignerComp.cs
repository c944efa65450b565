using System.Windows.Forms;
using ocean.common;

namespace com.dalnerix.elmevio.api.v1sdk.dotnet
{
    using elmevio = global::elmevio;

    //WRAPPER handle to the designer may be usefull when closing external dialogues for example.
    //the developer may close the dialogues opened from his code
    public class DesignerComp
    {
        /// <summary>
        /// The wrapped handle is never null-checked here, so dispose fails if the wrapper was built
        /// around null.
        /// </summary>
        private readonly elmevio.ui.host.dotnet.intf.DesignerComp designerComp;

        //WRAPPER wraps the designer handle
        public DesignerComp(elmevio.ui.host.dotnet.intf.DesignerComp designerComp)
        {
            this.designerComp = designerComp;
        }

        //WRAPPER closes all dialogues and components opened from the designer
        public void dispose()
        {
            // Disposing is forwarded as is; what it closes is decided by the wrapped designer
            // handle.
            this.designerComp.dispose();
        }
    }
}
