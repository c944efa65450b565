/*
 * Outcome of validating a value: a valid value, a temporary value, or no value when invalid. The
 * factories fix the category, and asValid or asTemporary fail through Err when asked for the wrong
 * one.
 */
using ocean.common;

namespace ocean.models
{
	public class ValidationResult
	{
		private const int VALID = 0;
		private const int INVALID = 1;
		private const int TEMPORARY = 2;
		private object result;
		private int category;


		private ValidationResult( object result, int category )
		{
			this.result = result;
			this.category = category;
		}


		public static ValidationResult createValid( object result )
		{
			return new ValidationResult( result, VALID );
		}


		public static ValidationResult createTemporary( object result )
		{
			return new ValidationResult( result, TEMPORARY );
		}


		public static ValidationResult createInvalid()
		{
			// An invalid result carries no value.
			return new ValidationResult( null, INVALID );
		}


		public virtual object asValid()
		{
			ensure(isValid());
			return result;
		}


		public virtual object asTemporary()
		{
			ensure(isTemporary());
			return result;
		}


		public virtual bool isValid()
		{
			return category == VALID ? true : false;
		}


		public virtual bool isInvalid()
		{
			return category == INVALID ? true : false;
		}


		public virtual bool isTemporary()
		{
			return category == TEMPORARY ? true : false;
		}


		/// <summary>
		/// Guards the accessors: reading a result under the wrong category throws instead of
		/// returning its value.
		/// </summary>
		private void ensure( bool b )
		{
			if (!b)
				throw Err.err("ensure");
		}
	}
}
