/*
 * Exposes a single public static Schema field, SCHEMA, plus clone and string helpers that defer to
 * the vjsharp object runtime. The class holds no instance state of its own.
 */
namespace elmevio.sybelia.clipboard.html.importHtml.types
{
    using schema.runtime.types;

    public class MetaSchemaHTMLImportSchema
    {
        public static readonly Schema SCHEMA;

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            string r = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            return r;
        }
    }
}
