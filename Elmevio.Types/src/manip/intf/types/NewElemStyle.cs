/*
 * Holds eleven style settings for an element (font, tab positions, two margins, border and border
 * line, alignment, direction, line spacing, indent and a border-thickness flag) as an immutable
 * value. Instances come only from create, which guards each reference setting with
 * SchemaException.ensure. Each setter returns a fresh copy with one setting replaced, after the
 * same null guard for reference settings, so no stored reference is null. Equality compares the
 * settings one by one through each setting's own eq. The hash is built from the same settings on
 * first request and then cached, which works because every field is readonly.
 */
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.intf.types
{
    // *  ELEMÉNY <style> formázása
    public class NewElemStyle : ImmObject
    {
        /// <summary>
        /// This is the only public way to build an instance, and it guards each of the ten
        /// reference settings against null with SchemaException.ensure, while the bool needs no
        /// check. GetHashCode depends on these checks, because it calls the fields' GetHashCode
        /// without testing for null.
        /// </summary>
        public static NewElemStyle create( RSFont font, RSHTabPosArray hTabPos, RSMargin cellMargin, RSMargin margin,
                    RSParBorder border, RSBorderLine line, RSTextAlign textAlign, RSDirection direction, RSLineSpacing lineSpacing,
                    RSTextIndent indent, bool addBorderThickness)
        {
            SchemaException.ensure(font != null);
            SchemaException.ensure(hTabPos != null);
            SchemaException.ensure(cellMargin != null);
            SchemaException.ensure(margin != null);
            SchemaException.ensure(border != null);
            SchemaException.ensure(line != null);
            SchemaException.ensure(textAlign != null);
            SchemaException.ensure(direction != null);
            SchemaException.ensure(lineSpacing != null);
            SchemaException.ensure(indent != null);
            SchemaException.ensure(true);
            return new NewElemStyle( font, hTabPos, cellMargin, margin, border, line, textAlign,
                direction, lineSpacing, indent, addBorderThickness);
        }

        /// <summary>
        /// Being private, this constructor is reached only through create and the setters, whose
        /// checks form the only gate. It stores the references exactly as given, so the setting
        /// objects are shared with the caller rather than copied.
        /// </summary>
        private NewElemStyle( RSFont font, RSHTabPosArray hTabPos, RSMargin cellMargin, RSMargin margin,
                    RSParBorder border, RSBorderLine line, RSTextAlign textAlign, RSDirection direction,
                    RSLineSpacing lineSpacing, RSTextIndent indent, bool addBorderThickness)
        {
            this.font = font;
            this.hTabPos = hTabPos;
            this.cellMargin = cellMargin;
            this.margin = margin;
            this.border = border;
            this.line = line;
            this.textAlign = textAlign;
            this.direction = direction;

            this.lineSpacing = lineSpacing;
            this.indent = indent;
            this.addBorderThickness = addBorderThickness;
        }

        /// <summary>
        /// The getters return the stored references directly, and none of them can yield null,
        /// because every path into the constructor has checked its arguments.
        /// </summary>
        public virtual RSFont getFont()
        {
            return font;
        }

        public virtual RSHTabPosArray getHTabPos()
        {
            return hTabPos;
        }

        public virtual RSMargin getCellMargin()
        {
            return cellMargin;
        }

        public virtual RSMargin getMargin()
        {
            return margin;
        }

        public virtual RSParBorder getBorder()
        {
            return border;
        }

        public virtual RSBorderLine getLine()
        {
            return line;
        }

        public virtual RSTextAlign getTextAlign()
        {
            return textAlign;
        }

        public virtual RSDirection getDirection()
        {
            return direction;
        }

        public virtual RSLineSpacing getLineSpacing()
        {
            return lineSpacing;
        }

        public virtual RSTextIndent getIndent()
        {
            return indent;
        }

        public virtual bool getAddBorderThickness()
        {
            return addBorderThickness;
        }

        /// <summary>
        /// This is copy-on-write: it builds a new instance that shares every other setting with
        /// this one and swaps in the given font. This instance stays unchanged, so callers must
        /// keep the returned value. Each setter below follows the same pattern for its own setting.
        /// </summary>
        public virtual NewElemStyle setFont( RSFont font)
        {
            SchemaException.ensure(font != null);

            return new NewElemStyle( font, hTabPos, cellMargin, margin, border,
                line, textAlign, direction, lineSpacing, indent, addBorderThickness);
        }

        public virtual NewElemStyle setHTabPos( RSHTabPosArray hTabPos)
        {
            SchemaException.ensure(hTabPos != null);

            return new NewElemStyle( font, hTabPos, cellMargin, margin, border,
                line, textAlign, direction, lineSpacing, indent, addBorderThickness);
        }

        public virtual NewElemStyle setCellMargin( RSMargin cellMargin)
        {
            SchemaException.ensure(cellMargin != null);

            return new NewElemStyle( font, hTabPos, cellMargin, margin,
                border, line, textAlign, direction, lineSpacing, indent, addBorderThickness);
        }

        public virtual NewElemStyle setMargin( RSMargin margin)
        {
            SchemaException.ensure(margin != null);

            return new NewElemStyle( font, hTabPos, cellMargin,
                margin, border, line, textAlign, direction, lineSpacing, indent, addBorderThickness);
        }

        public virtual NewElemStyle setBorder( RSParBorder border)
        {
            SchemaException.ensure(border != null);

            return new NewElemStyle( font, hTabPos, cellMargin, margin,
                border, line, textAlign, direction, lineSpacing, indent, addBorderThickness);
        }

        public virtual NewElemStyle setLine( RSBorderLine line)
        {
            SchemaException.ensure(line != null);

            return new NewElemStyle( font, hTabPos, cellMargin, margin,
                border, line, textAlign, direction, lineSpacing, indent, addBorderThickness);
        }

        public virtual NewElemStyle setTextAlign( RSTextAlign textAlign)
        {
            SchemaException.ensure(textAlign != null);

            return new NewElemStyle( font, hTabPos, cellMargin, margin,
                border, line, textAlign, direction, lineSpacing, indent, addBorderThickness);
        }

        public virtual NewElemStyle setDirection( RSDirection direction)
        {
            SchemaException.ensure(direction != null);

            return new NewElemStyle( font, hTabPos, cellMargin, margin,
                border, line, textAlign, direction, lineSpacing, indent, addBorderThickness);
        }

        public virtual NewElemStyle setLineSpacing( RSLineSpacing lineSpacing)
        {
            SchemaException.ensure(lineSpacing != null);

            return new NewElemStyle( font, hTabPos, cellMargin, margin,
                border, line, textAlign, direction, lineSpacing, indent, addBorderThickness);
        }

        public virtual NewElemStyle setIndent( RSTextIndent indent)
        {
            SchemaException.ensure(indent != null);

            return new NewElemStyle( font, hTabPos, cellMargin, margin,
                border, line, textAlign, direction, lineSpacing, indent, addBorderThickness);
        }

        /// <summary>
        /// This works like the other setters but for the bool flag, which cannot be null, so there
        /// is nothing to reject.
        /// </summary>
        public virtual NewElemStyle setAddBorderThickness( bool addBorderThickness)
        {
            SchemaException.ensure(true);
            return new NewElemStyle( font, hTabPos, cellMargin, margin,
                border, line, textAlign, direction, lineSpacing, indent, addBorderThickness);
        }

        /// <summary>
        /// Null or an object of another type fails the type test and yields false before eq runs,
        /// and eq does the per-setting work.
        /// </summary>
        public override bool Equals( object obj)
        {
            return (obj is NewElemStyle) && eq((NewElemStyle)obj);
        }

        public virtual bool eq(NewElemStyle obj)
        {
            if (obj == null)
                return false;

            // Casting both sides to object makes this a reference comparison, so an identical
            // instance short-circuits without visiting any setting.
            if ((object)this == (object)obj)
                return true;

            // Settings are compared in field order, and && stops at the first mismatch. For
            // example, two styles differing only in indent pass the first nine checks and fail at
            // eqIndent.
            return eqFont(this, obj) && eqHTabPos(this, obj) && eqCellMargin(this, obj) && eqMargin(this, obj) &&
                eqBorder(this, obj) && eqLine(this, obj) && eqTextAlign(this, obj) && eqDirection(this, obj) &&
                eqLineSpacing(this, obj) && eqIndent(this, obj) && eqAddBorderThickness(this, obj);
        }

        /// <summary>
        /// The comparison tolerates null: two nulls count as equal, a single null counts as
        /// different, and otherwise the setting's own eq decides. Each eq helper below applies the
        /// same rule to its own setting.
        /// </summary>
        private static bool eqFont( NewElemStyle o1, NewElemStyle o2)
        {
            RSFont first = o1.getFont();
            RSFont second = o2.getFont();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        private static bool eqHTabPos( NewElemStyle o1, NewElemStyle o2)
        {
            RSHTabPosArray first = o1.getHTabPos();
            RSHTabPosArray second = o2.getHTabPos();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        private static bool eqCellMargin( NewElemStyle o1, NewElemStyle o2)
        {
            RSMargin first = o1.getCellMargin();
            RSMargin second = o2.getCellMargin();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        private static bool eqMargin( NewElemStyle o1, NewElemStyle o2)
        {
            RSMargin first = o1.getMargin();
            RSMargin second = o2.getMargin();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        private static bool eqBorder( NewElemStyle o1, NewElemStyle o2)
        {
            RSParBorder first = o1.getBorder();
            RSParBorder second = o2.getBorder();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        private static bool eqLine( NewElemStyle o1, NewElemStyle o2)
        {
            RSBorderLine first = o1.getLine();
            RSBorderLine second = o2.getLine();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        private static bool eqTextAlign( NewElemStyle o1, NewElemStyle o2)
        {
            RSTextAlign first = o1.getTextAlign();
            RSTextAlign second = o2.getTextAlign();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        private static bool eqDirection( NewElemStyle o1, NewElemStyle o2)
        {
            RSDirection first = o1.getDirection();
            RSDirection second = o2.getDirection();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        private static bool eqLineSpacing( NewElemStyle o1, NewElemStyle o2)
        {
            RSLineSpacing first = o1.getLineSpacing();
            RSLineSpacing second = o2.getLineSpacing();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        private static bool eqIndent( NewElemStyle o1, NewElemStyle o2)
        {
            RSTextIndent first = o1.getIndent();
            RSTextIndent second = o2.getIndent();
            return first == null ? second == null : (second != null && first.eq(second));
        }

        /// <summary>
        /// The flag is a value type, so plain == is enough here.
        /// </summary>
        private static bool eqAddBorderThickness( NewElemStyle o1, NewElemStyle o2)
        {
            bool first = o1.getAddBorderThickness();
            bool second = o2.getAddBorderThickness();
            return first == second;
        }

        /// <summary>
        /// Renders every setting as a name=value pair inside braces, in field order, using each
        /// setting's own string form. The (object) casts route the calls to the object overload of
        /// append.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();

            buf.append("{");
            buf.append("font=");
            buf.append((object)getFont());
            buf.append(", ");
            buf.append("hTabPos=");
            buf.append((object)getHTabPos());
            buf.append(", ");
            buf.append("cellMargin=");
            buf.append((object)getCellMargin());
            buf.append(", ");
            buf.append("margin=");
            buf.append((object)getMargin());
            buf.append(", ");
            buf.append("border=");
            buf.append((object)getBorder());
            buf.append(", ");
            buf.append("line=");
            buf.append((object)getLine());
            buf.append(", ");
            buf.append("textAlign=");
            buf.append((object)getTextAlign());
            buf.append(", ");
            buf.append("direction=");
            buf.append((object)getDirection());
            buf.append(", ");
            buf.append("lineSpacing=");
            buf.append((object)getLineSpacing());
            buf.append(", ");
            buf.append("indent=");
            buf.append((object)getIndent());
            buf.append(", ");
            buf.append("addBorderThickness=");
            buf.append(getAddBorderThickness());
            buf.append("}");

            return buf.ToString();
        }

        /// <summary>
        /// Per-type seed for the hash, also used as the fallback when the combined value comes out
        /// as 0.
        /// </summary>
        private const int TYPE_HASH = 193798594;
        /// <summary>
        /// Cache for GetHashCode, where 0 means the hash is not yet computed. Keeping the value
        /// once it is set is valid because no field can change.
        /// </summary>
        private int hash = 0;

        public override int GetHashCode()
        {
            // The hash is computed once: each setting's hash plus its own fixed offset is XORed
            // into the seed. Because the offsets differ, equal values in two settings (for example
            // cellMargin and margin) give different terms instead of cancelling each other out.
            if (hash == 0) {
                int result = TYPE_HASH;
                // No null checks are needed on these fields, because create and the setters keep
                // every reference field non-null.
                result ^= font.GetHashCode() + -606049889;
                result ^= hTabPos.GetHashCode() + -2095139401;
                result ^= cellMargin.GetHashCode() + 664865536;
                result ^= margin.GetHashCode() + 1889193726;
                result ^= border.GetHashCode() + 1587199356;
                result ^= line.GetHashCode() + -605876924;
                result ^= textAlign.GetHashCode() + -301790584;
                result ^= direction.GetHashCode() + -198869969;
                result ^= lineSpacing.GetHashCode() + -2128758177;
                result ^= indent.GetHashCode() + 1786264060;
                // The bool adds one of two fixed constants, chosen by its value.
                result ^= !addBorderThickness ? 1606209768 : -1606209769;
                // A result of 0 is replaced by the seed, since 0 marks an empty cache, and storing
                // it would force a recomputation on every call.
                hash = result != 0 ? result : TYPE_HASH;
            }

            return hash;
        }

        /// <summary>
        /// Every setting is readonly, which is what lets the setters share them between instances
        /// and lets the hash be cached.
        /// </summary>
        private readonly RSFont font;
        private readonly RSHTabPosArray hTabPos;
        private readonly RSMargin cellMargin;
        private readonly RSMargin margin;
        private readonly RSParBorder border;
        private readonly RSBorderLine line;
        private readonly RSTextAlign textAlign;
        private readonly RSDirection direction;
        private readonly RSLineSpacing lineSpacing;
        private readonly RSTextIndent indent;
        private readonly bool addBorderThickness;
    }
}
