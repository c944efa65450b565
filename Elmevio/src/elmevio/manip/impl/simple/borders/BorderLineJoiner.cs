namespace elmevio.manip.impl.simple.borders
{
    /// <summary>
    /// Visitor receiving border lines to be joined.
    /// </summary>
    public interface BorderLineJoiner
    {
        /// <summary>
        /// Called once for each border line to be joined.
        /// </summary>
        void join(elmevio.reportschema.@base.RSBorderLine v);
    }
}
