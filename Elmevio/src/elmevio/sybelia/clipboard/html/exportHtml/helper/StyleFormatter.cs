/*
 * Turns a tag's style parameters into a shared CSS class. Each distinct CSSParams value gets an
 * index in styleDefs, the tag receives class="GR<index>", and the tag names that used that value
 * are recorded with it. getStyleTagDefs later returns the same entries with names rewritten as
 * element.class selectors, e.g. "td.GR0", for the stylesheet. Ids are list positions, which stay
 * stable because entries are only appended or replaced at their index.
 */
using System;
using System.Linq;
using System.Text;
using elmevio.sybelia.clipboard.html.exportHtml.helper;
using elmevio.sybelia.clipboard.html.exportHtml.types;
using ocean.common;

namespace elmevio.sybelia.clipboard.html.exportHtml.helper
{
public class StyleFormatter 
{
    private StyleTagDefs styleDefs;
    
    private const string elmevioClassSign = "GR";



    private static string addElmevioClassSign(string @string, int id)
    {
        string a = new System.Text.StringBuilder()
            .Append(@string).Append(".").Append(elmevioClassSign).Append(id).ToString()
        ;
        return a;
    }



    public StyleFormatter()
    {
        styleDefs = StyleTagDefs.EMPTY;
    }

    public HTMLTag addCSSParams(HTMLTag tag, string name, CSSParams values)
    {
        // Only the style parameter is accepted, compared case-insensitively. A null name would
        // throw on ToLower.
        Err.ensure(string.CompareOrdinal(name.ToLower(), "style") == 0);
        
        HTMLTag ta = HTMLTagHelper.addTextParam(tag, "class", this.evalClassSigns(tag, values));
        return ta;
    }

    private string evalClassSigns(HTMLTag tag, CSSParams values)
    {
        int id = this.addCSSParams(tag.getName(), values);
        string signs = StyleFormatter.makeElmevioClassSign(id);
        return signs;
    }

    private static string makeElmevioClassSign(int id)
    {
        // Writes the "GR" literal directly, so it must stay equal to elmevioClassSign or the
        // class attribute will not match the selectors.
        string a = new System.Text.StringBuilder().Append("GR").Append(id)
            .ToString()
        ;
        return a;
    }

    /// <summary>
    /// Linear search by value, where the first entry with equal CSSParams wins. Starting empty, td
    /// with params A returns 0, and p with A also returns 0, so the names become td and p. A td
    /// with params B then fails every comparison, so ret ends at the old size, 1, which is exactly
    /// where the new entry is added.
    /// </summary>
    private int addCSSParams(string name, CSSParams value)
    {
        int ret = 0;
        StyleTagDef def;
        for (; ret < styleDefs.size(); ret++)
        {
            def = styleDefs.@get(ret);
            if (value.eq(def.getCssParams()))
            {
                Names names = def.getNames();
                if (!StyleFormatter.exists(name, names))
                {
                    names = names.@add(name);
                    styleDefs = styleDefs.put(ret, def.setNames(names));
                }
                return ret;
            }
        }
        styleDefs = styleDefs.@add(StyleTagDef.create(Names.EMPTY.@add(name), value));
        return ret;
    }

    private static bool exists(string name, Names names)
    {
        int i;
        for (i = 0; i < names.size(); i++)
        {
            if (string.CompareOrdinal(name, names.@get(i)) == 0)
            {
                return true;
            }
        }
        return false;
    }

    public StyleTagDefs getStyleTagDefs()
    {
        StyleTagDefs ret = this.styleDefs;
        int i;
        for (i = 0; i < this.styleDefs.size(); i++)
        {
            // Index i is the same id that evalClassSigns wrote into the class attribute, so each
            // selector matches its attribute.
            ret = ret.put(i, ret.@get(i).setNames(StyleFormatter.addElmevioClassSign(ret.@get(i).getNames(), i)));
        }
        return ret;
    }

    private static Names addElmevioClassSign(Names names, int id)
    {
        int i;
        // All work happens in the loop header, so the body is empty. Every name in the list gets
        // the same id.
        for (i = 0; i < names.size(); names = names.put(i, StyleFormatter.addElmevioClassSign(names.@get(i), id)), i++)
        {
        }
        return names;
    }
}
}
