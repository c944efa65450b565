/*
 * Holds six independent header and footer flags as one immutable value, where each flag can be
 * true, false or null. create and the six setters all funnel into the private constructor, and
 * each setter returns a new instance with one flag swapped in while the original stays unchanged.
 * eq compares the flags one by one, and Equals, GetHashCode and ToString are all derived from the
 * same six fields. The hash is computed lazily into the only mutable field and reused after that,
 * so correctness depends on the flags never changing after construction.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.types
{
    /*!
     * ヘッダーフッター部変更
     */
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HeaderFooterModify : ImmObject
    {
        /// <summary>
        /// Starting value for GetHashCode; every flag's contribution is XORed into it, and it also
        /// replaces a computed result of 0.
        /// </summary>
        private const  int TYPE_HASH = -645611134;

        /// <summary>
        /// Lazily filled hash cache, where 0 means not yet computed; it is the only field that is
        /// not readonly, because GetHashCode writes it after construction.
        /// </summary>
        private int hash;

        /// <summary>
        /// Each of the six flags may be null, so every field holds one of three states: true, false
        /// or null.
        /// </summary>
        private readonly java.lang.Boolean generalHeader;

        private readonly java.lang.Boolean generalFooter;

        private readonly java.lang.Boolean pageHeader;

        private readonly java.lang.Boolean pageFooter;

        private readonly java.lang.Boolean firstPageHeader;

        private readonly java.lang.Boolean lastPageFooter;

        /// <summary>
        /// Unlike the other types here, nothing is validated; every combination of six values, all
        /// null included, is accepted.
        /// </summary>
        private HeaderFooterModify(java.lang.Boolean generalHeader, java.lang.Boolean generalFooter, 
          java.lang.Boolean pageHeader, java.lang.Boolean pageFooter, 
          java.lang.Boolean firstPageHeader, java.lang.Boolean lastPageFooter)
        {
            // Every new instance, including each copy made by a setter, starts with an empty
            // cache, so a copy never inherits the hash of the instance it came from.
            hash = 0;
            this.generalHeader = generalHeader;
            this.generalFooter = generalFooter;
            this.pageHeader = pageHeader;
            this.pageFooter = pageFooter;
            this.firstPageHeader = firstPageHeader;
            this.lastPageFooter = lastPageFooter;
        }

        /// <summary>
        /// No checks are made; each argument may be null, as its name says, and is stored as given.
        /// </summary>
        public static HeaderFooterModify create(java.lang.Boolean generalHeaderOrNull, 
          java.lang.Boolean generalFooterOrNull, java.lang.Boolean pageHeaderOrNull, 
          java.lang.Boolean pageFooterOrNull, java.lang.Boolean firstPageHeaderOrNull, 
          java.lang.Boolean lastPageFooterOrNull)
        {
            // Arguments are passed in the constructor's parameter order; all six share one type,
            // so the compiler would not catch two of them being swapped.
            HeaderFooterModify value_ = new HeaderFooterModify(generalHeaderOrNull, generalFooterOrNull, 
              pageHeaderOrNull, pageFooterOrNull, firstPageHeaderOrNull, lastPageFooterOrNull);
            return value_;
        }

        /// <summary>
        /// May return null; callers must test before converting to bool.
        /// </summary>
        public virtual java.lang.Boolean tryGetGeneralHeader()
        {
            // Returns the stored reference as it is, so a null flag comes back as null and not as
            // false.
            java.lang.Boolean value_ = generalHeader;
            return value_;
        }

        /// <summary>
        /// The remaining tryGet accessors follow the same rule and may each return null.
        /// </summary>
        public virtual java.lang.Boolean tryGetGeneralFooter()
        {
            java.lang.Boolean value_ = generalFooter;
            return value_;
        }

        public virtual java.lang.Boolean tryGetPageHeader()
        {
            java.lang.Boolean value_ = pageHeader;
            return value_;
        }

        public virtual java.lang.Boolean tryGetPageFooter()
        {
            java.lang.Boolean value_ = pageFooter;
            return value_;
        }

        public virtual java.lang.Boolean tryGetFirstPageHeader()
        {
            java.lang.Boolean value_ = firstPageHeader;
            return value_;
        }

        public virtual java.lang.Boolean tryGetLastPageFooter()
        {
            java.lang.Boolean value_ = lastPageFooter;
            return value_;
        }

        /// <summary>
        /// Copies the other five flags unchanged; passing null stores null for this flag in the
        /// copy.
        /// </summary>
        public virtual HeaderFooterModify setGeneralHeader(java.lang.Boolean generalHeaderOrNull)
        {
            // The argument takes the first position and the other five are copied from this
            // instance; the six setters differ only in which position receives their argument.
            HeaderFooterModify value_ = new HeaderFooterModify(generalHeaderOrNull, generalFooter, pageHeader, 
              pageFooter, firstPageHeader, lastPageFooter);
            return value_;
        }

        /// <summary>
        /// Same pattern as setGeneralHeader, with the argument placed in the second position,
        /// generalFooter.
        /// </summary>
        public virtual HeaderFooterModify setGeneralFooter(java.lang.Boolean generalFooterOrNull)
        {
            HeaderFooterModify value_ = new HeaderFooterModify(generalHeader, generalFooterOrNull, pageHeader, 
              pageFooter, firstPageHeader, lastPageFooter);
            return value_;
        }

        public virtual HeaderFooterModify setPageHeader(java.lang.Boolean pageHeaderOrNull)
        {
            HeaderFooterModify value_ = new HeaderFooterModify(generalHeader, generalFooter, pageHeaderOrNull, 
              pageFooter, firstPageHeader, lastPageFooter);
            return value_;
        }

        public virtual HeaderFooterModify setPageFooter(java.lang.Boolean pageFooterOrNull)
        {
            HeaderFooterModify value_ = new HeaderFooterModify(generalHeader, generalFooter, pageHeader, 
              pageFooterOrNull, firstPageHeader, lastPageFooter);
            return value_;
        }

        public virtual HeaderFooterModify setFirstPageHeader(java.lang.Boolean firstPageHeaderOrNull)
        {
            HeaderFooterModify value_ = new HeaderFooterModify(generalHeader, generalFooter, pageHeader, 
              pageFooter, firstPageHeaderOrNull, lastPageFooter);
            return value_;
        }

        public virtual HeaderFooterModify setLastPageFooter(java.lang.Boolean lastPageFooterOrNull)
        {
            HeaderFooterModify value_ = new HeaderFooterModify(generalHeader, generalFooter, pageHeader, 
              pageFooter, firstPageHeader, lastPageFooterOrNull);
            return value_;
        }

        /// <summary>
        /// A null argument or an object of another type gives false, because the is test fails on
        /// both; otherwise the work is passed to eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool value_ = obj is HeaderFooterModify && eq((HeaderFooterModify)obj);
            return value_;
        }

        public virtual bool eq(HeaderFooterModify obj)
        {
            bool value_;
            // A null argument is not equal to anything, this instance included.
            if (obj == null)
            {
                value_ = false;
                return value_;
            }

            // Same reference short-cuts the six flag comparisons.
            if (this == obj)
            {
                value_ = true;
                return value_;
            }

            // Flags are compared in declaration order and stop at the first difference.
            value_ = eqGeneralHeader(this, obj) && eqGeneralFooter(this, obj) && eqPageHeader(this, obj) && 
              eqPageFooter(this, obj) && eqFirstPageHeader(this, obj) && eqLastPageFooter(this, obj);
            // For example, flags (true, null, ...) against (true, false, ...) pass eqGeneralHeader
            // and then fail at eqGeneralFooter, because null and false are kept apart, so the
            // remaining four flags are never compared.
            return value_;
        }

        private static bool eqGeneralHeader(HeaderFooterModify o1, HeaderFooterModify o2)
        {
            java.lang.Boolean o1_generalHeader = o1.tryGetGeneralHeader();
            java.lang.Boolean o2_generalHeader = o2.tryGetGeneralHeader();
            // The cast to object makes == a reference test on null alone. Two nulls are equal,
            // while null and false are not, so null is never treated as false.
            bool value_ = (object)o1_generalHeader == null ? (object)o2_generalHeader == null : 
              ((object)o2_generalHeader != null && o1_generalHeader.Equals((object)o2_generalHeader));
            return value_;
        }

        /// <summary>
        /// The other five flag comparisons use the same three-state rule as eqGeneralHeader: null
        /// matches only null, and two non-null values are compared with Equals.
        /// </summary>
        private static bool eqGeneralFooter(HeaderFooterModify o1, HeaderFooterModify o2)
        {
            java.lang.Boolean o1_generalFooter = o1.tryGetGeneralFooter();
            java.lang.Boolean o2_generalFooter = o2.tryGetGeneralFooter();
            bool value_ = (object)o1_generalFooter == null ? (object)o2_generalFooter == null : 
              ((object)o2_generalFooter != null && o1_generalFooter.Equals((object)o2_generalFooter));
            return value_;
        }

        private static bool eqPageHeader(HeaderFooterModify o1, HeaderFooterModify o2)
        {
            java.lang.Boolean o1_pageHeader = o1.tryGetPageHeader();
            java.lang.Boolean o2_pageHeader = o2.tryGetPageHeader();
            bool value_ = (object)o1_pageHeader == null ? (object)o2_pageHeader == null : 
              ((object)o2_pageHeader != null && o1_pageHeader.Equals((object)o2_pageHeader));
            return value_;
        }

        private static bool eqPageFooter(HeaderFooterModify o1, HeaderFooterModify o2)
        {
            java.lang.Boolean o1_pageFooter = o1.tryGetPageFooter();
            java.lang.Boolean o2_pageFooter = o2.tryGetPageFooter();
            bool value_ = (object)o1_pageFooter == null ? (object)o2_pageFooter == null : 
              ((object)o2_pageFooter != null && o1_pageFooter.Equals((object)o2_pageFooter));
            return value_;
        }

        private static bool eqFirstPageHeader(HeaderFooterModify o1, HeaderFooterModify o2)
        {
            java.lang.Boolean o1_firstPageHeader = o1.tryGetFirstPageHeader();
            java.lang.Boolean o2_firstPageHeader = o2.tryGetFirstPageHeader();
            bool value_ = (object)o1_firstPageHeader == null ? (object)o2_firstPageHeader == null : 
              ((object)o2_firstPageHeader != null && o1_firstPageHeader.Equals((object)o2_firstPageHeader));
            return value_;
        }

        private static bool eqLastPageFooter(HeaderFooterModify o1, HeaderFooterModify o2)
        {
            java.lang.Boolean o1_lastPageFooter = o1.tryGetLastPageFooter();
            java.lang.Boolean o2_lastPageFooter = o2.tryGetLastPageFooter();
            bool value_ = (object)o1_lastPageFooter == null ? (object)o2_lastPageFooter == null : 
              ((object)o2_lastPageFooter != null && o1_lastPageFooter.Equals((object)o2_lastPageFooter));
            return value_;
        }

        /// <summary>
        /// Null flags are written as "null" by StringBuffer.append(Object), for example
        /// "{generalHeader=true, generalFooter=null, ...}".
        /// </summary>
        public override string ToString()
        {
            // Fields are written in declaration order, which is also the order of the constructor
            // and create parameters.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("generalHeader=");
            sb.append((object)tryGetGeneralHeader());
            sb.append(", ");
            sb.append("generalFooter=");
            sb.append((object)tryGetGeneralFooter());
            sb.append(", ");
            sb.append("pageHeader=");
            sb.append((object)tryGetPageHeader());
            sb.append(", ");
            sb.append("pageFooter=");
            sb.append((object)tryGetPageFooter());
            sb.append(", ");
            sb.append("firstPageHeader=");
            sb.append((object)tryGetFirstPageHeader());
            sb.append(", ");
            sb.append("lastPageFooter=");
            sb.append((object)tryGetLastPageFooter());
            sb.append("}");
            string value_ = sb.ToString();
            return value_;
        }

        /// <summary>
        /// Computed once and cached in hash, relying on the flags being readonly.
        /// </summary>
        public override int GetHashCode()
        {
            // Working value; the field hash is written only once the full result is known.
            int h;
            // Only the first call, or any call while the cache still holds 0, does the computation
            // below.
            if (hash == 0)
            {
                // Worked case: when all six flags are null, h becomes TYPE_HASH XORed with the six
                // constants alone, so every all-null instance gets the same hash, consistent with
                // eq treating them as equal.
                h = TYPE_HASH;
                // A null flag contributes only its constant, and a set flag contributes its own
                // hash plus that same constant; null and a value therefore usually differ, in
                // keeping with eq treating them as different.
                h ^= (object)generalHeader != null ? generalHeader.GetHashCode() + -554817979 : 
                  -554817979;
                // Each flag has its own constant, so two flags holding the same value still add
                // different contributions.
                h ^= (object)generalFooter != null ? generalFooter.GetHashCode() + -602408621 : 
                  -602408621;
                h ^= (object)pageHeader != null ? pageHeader.GetHashCode() + -1136596148 : 
                  -1136596148;
                h ^= (object)pageFooter != null ? pageFooter.GetHashCode() + -1184186790 : 
                  -1184186790;
                h ^= (object)firstPageHeader != null ? firstPageHeader.GetHashCode() + 
                  721161596 : 721161596;
                h ^= (object)lastPageFooter != null ? lastPageFooter.GetHashCode() + -556777072 : 
                  -556777072;
                // A result of exactly 0 is replaced by TYPE_HASH, because 0 marks the cache as
                // empty.
                hash = h != 0 ? h : TYPE_HASH;
            }

            // After the first call this is never 0, since a result of 0 is stored as TYPE_HASH, so
            // later calls return the cached value without recomputing it.
            return hash;
        }

        /// <summary>
        /// Gives a shallow copy through base.MemberwiseClone after the ObjectImpl.clone call; the
        /// copy refers to the same flag objects and carries the same cached hash, which stays
        /// correct because the fields are equal.
        /// </summary>
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
