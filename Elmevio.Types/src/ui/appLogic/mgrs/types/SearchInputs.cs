/*
 * Holds an immutable set of search options: a StringInput text, a SearchDirection, and flags for
 * case sensitivity and searching in data. create checks that text and direction are non-null. Each
 * set* method returns a new instance with one field replaced and the others copied, leaving the
 * original untouched. Every path to the private constructor passes the null checks for the field
 * it supplies, so text and direction are never null afterwards, which GetHashCode relies on.
 * Equality compares the four fields one by one, and the hash is cached after its first
 * computation.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.ui.appLogic.mgrs.types
{
    public class SearchInputs : ImmObject
    {
        /// <summary>
        /// Seed of the hash, and its replacement when the computed value is zero.
        /// </summary>
        private const int TYPE_HASH = -7247407;

        /// <summary>
        /// Cached hash, where zero means not yet computed. It belongs to each instance, so a copy
        /// from a set* method starts again at zero.
        /// </summary>
        private int hash;

        private readonly elmevio.ui.appLogic.dialog.types.StringInput text;

        private readonly SearchDirection direction;

        private readonly bool caseSensitive;

        private readonly bool searchInData;

        /// <summary>
        /// Stores the arguments without checks. Callers reach it through create or a set* method,
        /// which do the null checks.
        /// </summary>
        private SearchInputs
        (
            elmevio.ui.appLogic.dialog.types.StringInput text,
            SearchDirection direction,
            bool caseSensitive,
            bool searchInData
        )
        {
            hash = 0;
            this.text = text;
            this.direction = direction;
            this.caseSensitive = caseSensitive;
            this.searchInData = searchInData;
        }

        /// <summary>
        /// Throws through SchemaException.ensure on a null text or direction. The two flags accept
        /// either value.
        /// </summary>
        public static SearchInputs create
        (
            elmevio.ui.appLogic.dialog.types.StringInput text,
            SearchDirection direction,
            bool caseSensitive,
            bool searchInData
        )
        {
            SchemaException.ensure(text!=null);
            SchemaException.ensure(direction!=null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SearchInputs ret = new SearchInputs(text,direction,caseSensitive,searchInData);
            return ret;

		}

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getText()
        {
            elmevio.ui.appLogic.dialog.types.StringInput ret = text;
            return ret;
        }

        public virtual SearchDirection getDirection()
        {
            SearchDirection ret = direction;
            return ret;
        }

        public virtual bool getCaseSensitive()
        {
            bool ret = caseSensitive;
            return ret;
        }

        public virtual bool getSearchInData()
        {
            bool ret = searchInData;
            return ret;
        }

        /// <summary>
        /// Returns a new instance with the given text, while this one keeps its old text. A null
        /// text throws.
        /// </summary>
        public virtual SearchInputs setText(elmevio.ui.appLogic.dialog.types.StringInput text)
        {
            SchemaException.ensure(text!=null);
            SearchInputs ret = new SearchInputs(text,direction,caseSensitive,searchInData);
            return ret;

        }

        /// <summary>
        /// Same pattern as setText: a null direction throws, and the other three fields are copied
        /// over.
        /// </summary>
        public virtual SearchInputs setDirection(SearchDirection direction)
        {
            SchemaException.ensure(direction!=null);
            SearchInputs ret = new SearchInputs(text,direction,caseSensitive,searchInData);
            return ret;

        }

        /// <summary>
        /// Returns a copy differing only in this flag. Both true and false are accepted.
        /// </summary>
        public virtual SearchInputs setCaseSensitive(bool caseSensitive)
        {
            SchemaException.ensure(true);
            SearchInputs ret = new SearchInputs(text,direction,caseSensitive,searchInData);
            return ret;

        }

        public virtual SearchInputs setSearchInData(bool searchInData)
        {
            SchemaException.ensure(true);
            SearchInputs ret = new SearchInputs(text,direction,caseSensitive,searchInData);
            return ret;

        }

        public  override bool Equals(object obj)
        {
            bool ret = obj is SearchInputs&&eq((SearchInputs)(obj));
            return ret;
        }

        public virtual bool eq(SearchInputs obj)
        {
            bool ret;
            if ((obj==null))
            {
                ret = false;
            }
            else
            {
                if (((object)this==obj))
                {
                    ret = true;
                }
                else
                {
                    // Fields are compared in the order text, direction, caseSensitive,
                    // searchInData. The chain stops at the first mismatch.
                    ret = ((eqText(this,obj)&&eqDirection(this,obj))&&eqCaseSensitive(this,obj))&&eqSearchInData(this,obj);
                }
            }

            return ret;
        }

        /// <summary>
        /// Null-tolerant comparison: two nulls match and one null does not. Otherwise
        /// StringInput.eq decides, and eqDirection follows the same pattern with
        /// SearchDirection.eq.
        /// </summary>
        private static bool eqText(SearchInputs o1, SearchInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput left = o1.getText();
            elmevio.ui.appLogic.dialog.types.StringInput right = o2.getText();
            bool ret;
            if ((left==null))
            {
                ret = (right==null);
            }
            else
            {
                ret = (right!=null&&left.eq(right));
            }

            return ret;
        }

        private static bool eqDirection(SearchInputs o1, SearchInputs o2)
        {
            SearchDirection left = o1.getDirection();
            SearchDirection right = o2.getDirection();
            bool ret;
            if ((left==null))
            {
                ret = (right==null);
            }
            else
            {
                ret = (right!=null&&left.eq(right));
            }

            return ret;
        }

        /// <summary>
        /// Plain value comparison, since a bool cannot be null.
        /// </summary>
        private static bool eqCaseSensitive(SearchInputs o1, SearchInputs o2)
        {
            bool left = o1.getCaseSensitive();
            bool right = o2.getCaseSensitive();
            bool ret = (left==right);
            return ret;
        }

        private static bool eqSearchInData(SearchInputs o1, SearchInputs o2)
        {
            bool left = o1.getSearchInData();
            bool right = o2.getSearchInData();
            bool ret = (left==right);
            return ret;
        }

        /// <summary>
        /// Produces text like {text=..., direction=..., caseSensitive=true, searchInData=false}.
        /// Text and direction appear in their own ToString form.
        /// </summary>
        public  override string ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("text=");
            buf.Append(getText());
            buf.Append(", ");
            buf.Append("direction=");
            buf.Append(getDirection());
            buf.Append(", ");
            buf.Append("caseSensitive=");
            buf.Append(getCaseSensitive() ? "true" : "false");
            buf.Append(", ");
            buf.Append("searchInData=");
            buf.Append(getSearchInData() ? "true" : "false");
            buf.Append("}");
            string ret = buf.ToString();
            return ret;
        }

        public  override int GetHashCode()
        {
            if (hash==0)
            {
                int tmp = TYPE_HASH;
                // Each field's hash is offset by its own constant before being XORed in. text is
                // never null here, since create and setText reject null.
                tmp=tmp^(text.GetHashCode()+-605642115);
                tmp=tmp^(direction.GetHashCode()+-198869969);
                // Each bool XORs in one of two fixed constants, so flipping caseSensitive changes
                // the value XORed in. searchInData works the same way with its own pair.
                tmp=tmp^(caseSensitive==false?-1295787511:1295787510);
                tmp=tmp^(searchInData==false?-1394071432:1394071431);
                // A zero result would look uncomputed, so TYPE_HASH is stored instead.
                hash=((tmp)==0)?(TYPE_HASH):(tmp);
            }

            return hash;
        }

        /// <summary>
        /// Public virtual replacement for the protected Object.MemberwiseClone. It returns the
        /// shallow copy from base.MemberwiseClone after calling ObjectImpl.clone on this.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
