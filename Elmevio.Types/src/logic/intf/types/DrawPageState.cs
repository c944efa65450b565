/*
 * Holds an immutable pair of a current page number and an integer progress value. create and the
 * setters refuse a null page through SchemaException.ensure, while progress accepts any int. Each
 * setter returns a new instance with one field replaced, leaving the original and its cached hash
 * untouched. eq compares field by field, and GetHashCode caches a combined hash of both fields.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types
{
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DrawPageState : ImmObject
    {
        private const int TYPE_HASH = 1814856254;
        /// <summary>
        /// Cached hash that stays zero until first computed; GetHashCode never stores zero.
        /// </summary>
        private int hash = 0;
        private readonly CurrentPageNo currentPage;
        private readonly int progress;
        private DrawPageState(CurrentPageNo currentPage, int progress)
        {
            this.currentPage = currentPage;
            this.progress = progress;
        }
        
        public static DrawPageState create(CurrentPageNo currentPage, int progress)
        {
            if((currentPage!=null?1:0)==0)
            {
                SchemaException.ensure((false?1:0)!=0);
            }
            // This check always passes, so progress has no range limit; zero and negative values
            // are accepted.
            SchemaException.ensure(true);
            global::elmevio.logic.intf.types.DrawPageState drawPageState = new DrawPageState(currentPage, progress);
            return drawPageState;
        }
        
        public virtual CurrentPageNo getCurrentPage()
        {
            CurrentPageNo currentPageNo = currentPage;
            return currentPageNo;
        }
        
        public virtual int getProgress()
        {
            int num = progress;
            return num;
        }
        
        /// <summary>
        /// Builds a new state with the given page and this state's progress; the new object starts
        /// with an uncached hash.
        /// </summary>
        public virtual DrawPageState setCurrentPage(CurrentPageNo currentPage)
        {
            if((currentPage!=null?1:0)==0)
            {
                SchemaException.ensure((false?1:0)!=0);
            }
            global::elmevio.logic.intf.types.DrawPageState drawPageState = new DrawPageState(currentPage, progress);
            return drawPageState;
        }
        
        public virtual DrawPageState setProgress(int progress)
        {
            SchemaException.ensure(true);
            global::elmevio.logic.intf.types.DrawPageState drawPageState = new DrawPageState(currentPage, progress);
            return drawPageState;
        }
        
        public override bool Equals(Object obj)
        {
            bool flag;
            if(!(obj is DrawPageState) || !eq((DrawPageState)obj))
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
            return flag;
        }
        
        /// <summary>
        /// Equal when the pages match by CurrentPageNo.eq and the progress values are identical.
        /// The page is compared first, and the progress test is skipped once the page test fails.
        /// </summary>
        public virtual bool eq(DrawPageState obj)
        {
            bool flag;
            if(obj==null)
            {
                flag = false;
            }
            else
            {
                if(this==obj)
                {
                    flag = true;
                }
                else
                {
                    if(!eqCurrentPage(this, obj) || !eqProgress(this, obj))
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }
        
        /// <summary>
        /// Null matches only null; otherwise the comparison is delegated to CurrentPageNo.eq.
        /// </summary>
        private static bool eqCurrentPage(DrawPageState o1, DrawPageState o2)
        {
            CurrentPageNo currentPage = o1.getCurrentPage();
            CurrentPageNo currentPage2 = o2.getCurrentPage();
            bool flag;
            if(currentPage==null)
            {
                if(currentPage2==null)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            else
            {
                if(currentPage2==null || !currentPage.eq(currentPage2))
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            return flag;
        }
        
        private static bool eqProgress(DrawPageState o1, DrawPageState o2)
        {
            int num = o1.getProgress();
            int num2 = o2.getProgress();
            bool flag = (num == num2?1:0)!=0;
            return flag;
        }
        
        /// <summary>
        /// Produces text like {currentPage=&lt;page text&gt;, progress=40}, using CurrentPageNo's
        /// ToString for the page.
        /// </summary>
        public override String ToString()
        {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("currentPage=");
            stringBuffer.append((Object)getCurrentPage());
            stringBuffer.append(", ");
            stringBuffer.append("progress=");
            stringBuffer.append(getProgress());
            stringBuffer.append("}");
            String str = stringBuffer.ToString();
            return str;
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in the page hash and the progress, each offset by its own
        /// constant. Two states that differ only in progress, say 3 versus 4, therefore differ only
        /// in the progress term. currentPage is dereferenced directly, relying on the non-null rule
        /// enforced by create and setCurrentPage.
        /// </summary>
        public override int GetHashCode()
        {
            int num;
            if(hash == 0)
            {
                num = TYPE_HASH;
                num ^= currentPage.GetHashCode() + 97466456;
                num ^= progress + 1794504573;
                // Zero is replaced by TYPE_HASH so that the cache is not taken for empty.
                hash = (num!=0?num:TYPE_HASH);
            }
            return hash;
        }
        
        /// <summary>
        /// Public shallow copy through base.MemberwiseClone; the copy shares the page object and
        /// any hash already cached.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(4227076)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            Object @object = base.MemberwiseClone();
            return @object;
        }
    }
}
