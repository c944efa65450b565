/*
 * Holds the result of a check as one of four variants, VALID, SEM_INVALID, SYN_INVALID or IGNORED,
 * together with the value that belongs to it. The factory methods fix the variant at construction
 * and nothing changes it later, so only one is-method answers true for a given instance. Each
 * as-method returns the stored value only for its own variant.
 */
using elmevio.ui.appLogic.dialog.types;
using ocean.common;
using com.ms.vjsharp.cor;
using System;



namespace elmevio.ui.appLogic.dialog
{

    public class ValidationResult
    {
        private const int VALID = 0;
        private const int SEM_INVALID = 1;
        private const int SYN_INVALID = 2;
        private const int IGNORED = 3;

        /// <summary>
        /// Null for the IGNORED variant, which is built by the one-argument constructor, and also
        /// when a factory is given null.
        /// </summary>
        private readonly Object valueOrNull;
        private readonly int variant;

        private ValidationResult(Object value, int variant) {
            this.valueOrNull = value;
            this.variant = variant;
        }

        private ValidationResult(int variant) {
            this.valueOrNull = null;
            this.variant = variant;
        }

        public static ValidationResult createValid(Object result) {
            ValidationResult r = new ValidationResult(result, VALID);
            return r;
        }

        public static ValidationResult createSemInvalid(Object result) {
            ValidationResult r = new ValidationResult(result, SEM_INVALID);
            return r;
        }

        /// <summary>
        /// Only this factory stores the SYN_INVALID variant, and it accepts only an Invalid, so
        /// asSynInvalid can cast the stored value back.
        /// </summary>
        public static ValidationResult createSynInvalid(Invalid result) {
            ValidationResult r = new ValidationResult(result, SYN_INVALID);
            return r;
        }

        public static ValidationResult createIgnored() {
            ValidationResult r = new ValidationResult(IGNORED);
            return r;
        }

        /// <summary>
        /// Err.ensure checks the variant before the value is read, and Err.errN is then applied to
        /// the value; the other two as-methods follow the same steps for their own variant. IGNORED
        /// has no accessor, since it holds no value.
        /// </summary>
        public virtual Object asValid() {
            Err.ensure(this.isValid());
            Object r = this.valueOrNull;
            Err.errN(r);
            return r;
        }

        public virtual Object asSemInvalid() {
            Err.ensure(this.isSemInvalid());
 			Object r = this.valueOrNull;
			Err.errN(r);
			return r;
		}

        public virtual Invalid asSynInvalid() {
            Err.ensure(this.isSynInvalid());
			Invalid r = (Invalid)this.valueOrNull;
			Err.errN(r);
			return r;
		}

        public virtual bool isValid() {
            bool r = this.variant == VALID ? true : false;
			return r;
		}

        public virtual bool isIgnored() {
            bool r = this.variant == IGNORED ? true : false;
			return r;
		}

        public virtual bool isSynInvalid() {
            bool r = this.variant == SYN_INVALID ? true : false;
			return r;
        }

        public virtual bool isSemInvalid() {
            bool r = this.variant == SEM_INVALID ? true : false;
			return r;
		}
	}
}
