namespace zalvoza.ocean.util
{
// Util class, static methods only
public  class ColorUtils
{
    /// <summary>
    /// Shared constant; the class holds static members only.
    /// </summary>
    private static readonly java.awt.Color RED = java.awt.Color.red;
}
}
