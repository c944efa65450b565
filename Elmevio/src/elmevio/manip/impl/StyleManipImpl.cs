/*
 * Applies paragraph and border styles to a selection through StyleImpl and BorderStyleManipImpl,
 * and reads the current selection style. Both edits validate the report, breaks and selection,
 * convert the outcome with the breaks and carets, and then validate the resulting ManipResult. The
 * style query only validates the report and selection.
 */
using vjo = com.ms.vjsharp.lang;
using vjc = com.ms.vjsharp.cor;

using elmevio.manip.impl.shape;
using elmevio.manip.impl.simple;
using elmevio.manip.impl.validator;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl
{
[vjc.JavaInterfaces("1;elmevio/manip/intf/StyleManip;")]
public class StyleManipImpl : StyleManip
{
	public virtual ManipResult applyStyle(ManipParStyle modifier, ReportSchema report
		, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		Validator.validate(report, breaks, sel);
		return Validator.validate(ResultConverter.convert(StyleImpl.apply(report, sel, modifier
			), breaks, carets));
	}

	public virtual ManipStyle getSelectionStyle(ReportSchema report, RSSel sel, ManipFontStyle
		 styleOrNull)
	{
		Validator.validate(report, sel);
		// styleOrNull is passed to StyleImpl unchanged, null included.
		ManipStyle style = StyleImpl.getSelectionStyle(report, sel, styleOrNull);
		return style;
	}

	public virtual ManipResult applyBorderStyle(BorderModifier modifier, ReportSchema
		 report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets)
	{
		Validator.validate(report, breaks, sel);
		return Validator.validate(ResultConverter.convert(BorderStyleManipImpl.applyBorderStyle
			(modifier, report, sel), breaks, carets));
	}

	[vjc.JavaFlags(4227076)]
	[vjc.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		// ObjectImpl.clone runs first and its result is dropped; the returned object is the base
		// class's shallow copy.
		vjo.ObjectImpl.clone(this);
		object o = base.MemberwiseClone();
		return o;
	}

	[vjc.JavaFlags(4227073)]
	public override string ToString()
	{
		string tstr = vjo.ObjectImpl.jloToString(this);
		return tstr;
	}
}
}
