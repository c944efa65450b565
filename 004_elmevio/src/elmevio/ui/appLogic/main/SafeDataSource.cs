namespace elmevio.ui.appLogic.main {
    [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/odl/intf/ODDLDataSource;")]
    public class SafeDataSource : elmevio.odl.intf.ODDLDataSource {
        private readonly elmevio.odl.intf.ODDLDataSource @base;

        public SafeDataSource(elmevio.odl.intf.ODDLDataSource @base) {
            this.@base = @base;
        }

        /// <summary>
        /// The result and any exception come directly from the wrapped source.
        /// </summary>
        public virtual elmevio.odl.intf.types.server.Server getServer() {
            elmevio.odl.intf.types.server.Server server = this.@base.getServer();
            return server;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(
                this);
            object
                x1 =
                    base.MemberwiseClone();
            return x1;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            string
                jloToString =
                    com.ms.vjsharp.lang.ObjectImpl.jloToString(
                        this);
            return jloToString;
        }
    }
}
