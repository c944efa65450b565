using java.lang;
using java.lang.reflect;

namespace zalvoza.ocean.datatypes {
/// <summary>
/// Internal structure utilities.
/// </summary>
public class StructUtils {

}
}
