/*
 * Exposes a compile-time version string joined from three constant parts.
 */
namespace elmevio.ui.host.resources
{
    public class Config
    {
        private const System.String DATE = "200601181026";
        public const System.String VERSION = "cur11_"+DATE+"_dotnet";
    }
}
