/*
 * Bundles five display flags and a required Zoom in one immutable value. create and every set
 * method build a new instance through the private constructor, and both create and setZoom check
 * zoom with ensure. eq compares the six fields in declaration order through the private static eq
 * helpers and hands the zoom comparison to Zoom.eq, while GetHashCode folds the same six fields
 * into a cached int. ToString prints each field as name=value, with the zoom shown by its own
 * ToString.
 */
using System;

namespace elmevio.config
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VisualFlags : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// There is one ensure call per parameter, in parameter order; only the zoom check has a
        /// real condition, so every combination of the boolean flags is accepted.
        /// </summary>
        public static VisualFlags create(bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool showFormulas, elmevio.config.Zoom zoom, bool showToolbox)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(zoom != null);
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.VisualFlags _ = new elmevio.config.VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
            return _;
        }

        public virtual bool getShowSpecialSigns()
        {
            bool _ = showSpecialSigns;
            return _;
        }

        public virtual bool getShowTableLines()
        {
            bool _ = showTableLines;
            return _;
        }

        public virtual bool getShowAllVariables()
        {
            bool _ = showAllVariables;
            return _;
        }

        public virtual bool getShowFormulas()
        {
            bool _ = showFormulas;
            return _;
        }

        public virtual elmevio.config.Zoom getZoom()
        {
            elmevio.config.Zoom _ = zoom;
            return _;
        }

        public virtual bool getShowToolbox()
        {
            bool _ = showToolbox;
            return _;
        }

        /// <summary>
        /// Private, so instances come only from create and the set methods; hash starts at 0, which
        /// means not yet computed.
        /// </summary>
        private VisualFlags(bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool showFormulas, elmevio.config.Zoom zoom, bool showToolbox)
        {
            hash = 0;
            this.showSpecialSigns = showSpecialSigns;
            this.showTableLines = showTableLines;
            this.showAllVariables = showAllVariables;
            this.showFormulas = showFormulas;
            this.zoom = zoom;
            this.showToolbox = showToolbox;
        }

        /// <summary>
        /// Copy-with-one-change: the parameter shadows the field, so only showSpecialSigns takes
        /// the new value and the rest, including the same zoom reference, are copied from this; the
        /// other boolean set methods follow the same pattern.
        /// </summary>
        public virtual elmevio.config.VisualFlags setShowSpecialSigns(bool showSpecialSigns)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.VisualFlags _ = new elmevio.config.VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
            return _;
        }

        public virtual elmevio.config.VisualFlags setShowTableLines(bool showTableLines)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.VisualFlags _ = new elmevio.config.VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
            return _;
        }

        public virtual elmevio.config.VisualFlags setShowAllVariables(bool showAllVariables)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.VisualFlags _ = new elmevio.config.VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
            return _;
        }

        public virtual elmevio.config.VisualFlags setShowFormulas(bool showFormulas)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.VisualFlags _ = new elmevio.config.VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
            return _;
        }

        /// <summary>
        /// Runs the same null check as create, so no path produces an instance with a null zoom.
        /// </summary>
        public virtual elmevio.config.VisualFlags setZoom(elmevio.config.Zoom zoom)
        {
            schema.runtime.err.SchemaException.ensure(zoom != null);
            elmevio.config.VisualFlags _ = new elmevio.config.VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
            return _;
        }

        public virtual elmevio.config.VisualFlags setShowToolbox(bool showToolbox)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.VisualFlags _ = new elmevio.config.VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
            return _;
        }

        public override bool Equals(object obj)
        {
            return obj is elmevio.config.VisualFlags && eq((elmevio.config.VisualFlags)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true; otherwise all six fields must match.
        /// </summary>
        public virtual bool eq(elmevio.config.VisualFlags obj)
        {
            bool _;
            if (obj == null)
            {
                _ = false;
            }
            else if ((System.Object)this == (System.Object)obj)
            {
                _ = true;
            }
            else
            {
                // The || chain stops at the first difference; eqZoom is fifth, so Zoom.eq runs
                // only when the four flags before it match.
                if (!elmevio.config.VisualFlags.eqShowSpecialSigns(this, obj) || !elmevio.config.VisualFlags.eqShowTableLines(this, obj) || !elmevio.config.VisualFlags.eqShowAllVariables(this, obj) || !elmevio.config.VisualFlags.eqShowFormulas(this, obj) || !elmevio.config.VisualFlags.eqZoom(this, obj) || !elmevio.config.VisualFlags.eqShowToolbox(this, obj))
                {
                    _ = false;
                }
                else
                {
                    _ = true;
                }
            }

            return _;
        }

        private static bool eqShowSpecialSigns(elmevio.config.VisualFlags o1, elmevio.config.VisualFlags o2)
        {
            bool showSpecialSigns1 = o1.getShowSpecialSigns();
            bool showSpecialSigns2 = o2.getShowSpecialSigns();
            bool _ = (showSpecialSigns1 == showSpecialSigns2 ? 1 : 0) != 0;
            return _;
        }

        private static bool eqShowTableLines(elmevio.config.VisualFlags o1, elmevio.config.VisualFlags o2)
        {
            bool showTableLines1 = o1.getShowTableLines();
            bool showTableLines2 = o2.getShowTableLines();
            bool _ = (showTableLines1 == showTableLines2 ? 1 : 0) != 0;
            return _;
        }

        private static bool eqShowAllVariables(elmevio.config.VisualFlags o1, elmevio.config.VisualFlags o2)
        {
            bool showAllVariables1 = o1.getShowAllVariables();
            bool showAllVariables2 = o2.getShowAllVariables();
            bool _ = (showAllVariables1 == showAllVariables2 ? 1 : 0) != 0;
            return _;
        }

        private static bool eqShowFormulas(elmevio.config.VisualFlags o1, elmevio.config.VisualFlags o2)
        {
            bool showFormulas1 = o1.getShowFormulas();
            bool showFormulas2 = o2.getShowFormulas();
            bool _ = (showFormulas1 == showFormulas2 ? 1 : 0) != 0;
            return _;
        }

        /// <summary>
        /// Two null zooms count as equal and a single null as unequal; two non-null zooms compare
        /// through Zoom.eq.
        /// </summary>
        private static bool eqZoom(elmevio.config.VisualFlags o1, elmevio.config.VisualFlags o2)
        {
            elmevio.config.Zoom zoom1 = o1.getZoom();
            elmevio.config.Zoom zoom2 = o2.getZoom();
            bool _;
            if (zoom1 == null)
            {
                if (zoom2 != null)
                {
                    _ = false;
                }
                else
                {
                    _ = true;
                }
            }
            else if (zoom2 == null || !zoom1.eq(zoom2))
            {
                _ = false;
            }
            else
            {
                _ = true;
            }

            return _;
        }

        /// <summary>
        /// Compares showToolbox, the last field, which the eq chain reaches only after the other
        /// five have matched.
        /// </summary>
        private static bool eqShowToolbox(elmevio.config.VisualFlags o1, elmevio.config.VisualFlags o2)
        {
            bool showToolbox1 = o1.getShowToolbox();
            bool showToolbox2 = o2.getShowToolbox();
            bool _ = (showToolbox1 == showToolbox2 ? 1 : 0) != 0;
            return _;
        }

        /// <summary>
        /// Prints the six fields in declaration order, for example {showSpecialSigns=false,
        /// showTableLines=true, ..., zoom=&lt;zoom text&gt;, showToolbox=false}.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("{");
            builder.Append("showSpecialSigns=");
            builder.Append(getShowSpecialSigns() ? "true" : "false");
            builder.Append(", ");
            builder.Append("showTableLines=");
            builder.Append(getShowTableLines() ? "true" : "false");
            builder.Append(", ");
            builder.Append("showAllVariables=");
            builder.Append(getShowAllVariables() ? "true" : "false");
            builder.Append(", ");
            builder.Append("showFormulas=");
            builder.Append(getShowFormulas() ? "true" : "false");
            builder.Append(", ");
            builder.Append("zoom=");
            // The zoom is appended as an object, so its own ToString decides the text between
            // zoom= and the comma that follows.
            builder.Append((System.Object)getZoom());
            builder.Append(", ");
            builder.Append("showToolbox=");
            builder.Append(getShowToolbox() ? "true" : "false");
            builder.Append("}");
            System.String _ = builder.ToString();
            return _;
        }

        /// <summary>
        /// Read the cache first; only a zero cache triggers the computation below.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = this.hash;
            if (hash == 0)
            {
                // Seeds with TYPE_HASH; each boolean then XORs in one of two fixed constants,
                // picked by its value, so the hash depends only on the six field values.
                hash = TYPE_HASH;
                hash ^= !showSpecialSigns ? -1467528715 : 1467528714;
                hash ^= !showTableLines ? 1604375553 : -1604375554;
                hash ^= !showAllVariables ? 539694652 : -539694653;
                hash ^= !showFormulas ? -1189665595 : 1189665594;
                // Uses the zoom's hash plus a fixed offset with no null test, which depends on the
                // ensure checks in create and setZoom.
                hash ^= zoom.GetHashCode() + -605454045;
                hash ^= !showToolbox ? 1255576537 : -1255576538;
                // A computed 0 becomes TYPE_HASH, so the cache, where 0 means unset, is filled
                // once.
                hash = ((hash == 0) ? TYPE_HASH : hash);
                this.hash = hash;
            }

            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone and ignores its result, then returns a shallow copy from
        /// base.MemberwiseClone that shares the same Zoom object and carries over any cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object)this);
            return base.MemberwiseClone();
        }

        // ---------------- Fields  ----------------
        private const int TYPE_HASH = 321890055;
        /// <summary>
        /// Lazy hash cache, 0 until GetHashCode first stores a non-zero value; the only field that
        /// is not readonly.
        /// </summary>
        private int hash;
        private readonly bool showSpecialSigns;
        private readonly bool showTableLines;
        private readonly bool showAllVariables;
        private readonly bool showFormulas;
        /// <summary>
        /// The only reference-typed field; create and setZoom keep it non-null, which eq,
        /// GetHashCode and ToString rely on when they call into it.
        /// </summary>
        private readonly elmevio.config.Zoom zoom;
        private readonly bool showToolbox;
    }
}
