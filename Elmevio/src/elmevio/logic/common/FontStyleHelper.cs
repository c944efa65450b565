using System.Windows.Forms;
namespace elmevio.logic.common{
using ManipFontStyle=elmevio.manip.intf.types.ManipFontStyle;
using ELStyle=elmevio.logic.intf.types.ELStyle;
using FontOption=elmevio.logic.intf.types.FontOption;
public class FontStyleHelper{
	/// <summary>
	/// Copies each optional font property straight across. Unset values stay unset, and no defaults
	/// are filled in here.
	/// </summary>
	public static ManipFontStyle convert(ELStyle style){
        FontOption fo=style.getFont();
        ManipFontStyle res=ManipFontStyle.create(fo.tryGetFontName(),fo.tryGetFontSize(),fo.tryGetDensity(),fo.tryGetColor(),fo.tryGetBgColor(),fo.tryGetBold(),fo.tryGetItalic(),fo.tryGetStrike(),fo.tryGetSubSup(),fo.tryGetUnderline(),fo.tryGetShade());
        return res;
    }
}
}
