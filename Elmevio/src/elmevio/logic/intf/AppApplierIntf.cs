namespace elmevio.logic.intf
{
    /// <summary>
    /// AppApplier as abstract interface only needs to hold the few functions that are no part of any other more specialized
    /// interface. AppApplier can't be specialized, since there are no subinterfaces of their args - except maybe subinterfaces
    /// of AppCmd.MMIntf
    /// </summary>
    public interface AppApplierIntf
    {

        /// <summary>
        /// Returns the command interface held by this applier.
        /// </summary>
        elmevio.logic.intf.appliers.AppCmd.MMIntf getMM();

        /// <summary>
        /// Returns a document; the applier should not be used after this call.
        /// </summary>
        elmevio.logic.intf.appliers.AppDoc dispose();
    }
}
