using elmevio.reportschema.@base;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.helpers.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.dialog
{
	/// <summary>
	/// The validators of the dialogs' input fields. A valid text gives its value, an empty or
	/// unreadable one a syntactic Invalid, a readable value out of its bounds a semantic one; each
	/// carries the dictionary message the field shows.
	/// </summary>
	public class ValidatorHelper
	{
		/// <summary>
		/// Accepts any text that is not empty.
		/// </summary>
		public static StringValidator getStringValidator(Model objectM, Dictionary dictionary)
		{
			StringValidator rval = new NonEmptyValidator(getAlwaysValidValidator(), objectM, dictionary);
			return rval;
		}

		/// <summary>
		/// Refuses an empty text and hands any other to the validator given.
		/// </summary>
		public static StringValidator getStringValidator(Validator validator, Model objectM, Dictionary dictionary)
		{
			StringValidator rval = new NonEmptyValidator(validator, objectM, dictionary);
			return rval;
		}

		/// <summary>
		/// Accepts an empty text, and hands any other to the validator given.
		/// </summary>
		public static StringValidator getStringOrNullValidator(Validator validator, Model objectM, Dictionary dictionary)
		{
			StringValidator rval = new OrEmptyValidator(validator);
			return rval;
		}

		/// <summary>
		/// Accepts every text, the empty one included.
		/// </summary>
		public static StringValidator getEmptyStringValidator()
		{
			StringValidator rval = new OrEmptyValidator(getAlwaysValidValidator());
			return rval;
		}

		/// <summary>
		/// An anchor needs a name.
		/// </summary>
		public static StringValidator getStringAnchorValidator(Model objectM, Dictionary dictionary)
		{
			StringValidator rval = getStringValidator(objectM, dictionary);
			return rval;
		}

		public static Validator getAlwaysValidValidator()
		{
			Validator rval = new AlwaysValidValidator();
			return rval;
		}

		/// <summary>
		/// A whole number not below min; its valid result is a ValidInt.
		/// </summary>
		public static StringValidator getMinValidator(int min, Model subjectM, Model objectM, Gender gender, Dictionary dictionary)
		{
			StringValidator rval = new NonEmptyValidator(new MinValidator(min, subjectM, gender, dictionary), objectM, dictionary);
			return rval;
		}

		/// <summary>
		/// A length between min and max, both included, read with unit as the default unit; its
		/// valid result is the text.
		/// </summary>
		public static StringValidator getStrLengthRangeValidator(Model subjectM, Model objectM, Gender gender, Length min, Length max, LengthUnit unit, Dictionary dictionary)
		{
			StringValidator rval = new NonEmptyValidator(new LengthRangeValidator(subjectM, gender, min, max, unit, dictionary), objectM, dictionary);
			return rval;
		}

		/// <summary>
		/// The integer the text holds, or null when it holds none.
		/// </summary>
		public static java.lang.Integer tryParseInt(string s)
		{
			java.lang.Integer rval = null;
			int value;
			if (s != null && int.TryParse(s.Trim(), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out value))
			{
				rval = new java.lang.Integer(value);
			}
			return rval;
		}

		private class AlwaysValidValidator : Validator
		{
			public virtual ValidationResult validate(object o)
			{
				ValidationResult rval = ValidationResult.createValid(o);
				return rval;
			}
		}

		private class NonEmptyValidator : StringValidator
		{
			private readonly Validator validator;
			private readonly Model objectM;
			private readonly Dictionary dictionary;

			public NonEmptyValidator(Validator validator, Model objectM, Dictionary dictionary)
			{
				this.validator = validator;
				this.objectM = objectM;
				this.dictionary = dictionary;
			}

			public virtual ValidationResult validateStr(string s)
			{
				ValidationResult rval;
				if (s.Length == 0)
				{
					string msg = (string) dictionary.getEmptyErr(objectM).get();
					rval = ValidationResult.createSynInvalid(Invalid.create(msg, s));
				}
				else
				{
					rval = validator.validate(s);
				}
				return rval;
			}

			public virtual ValidationResult validate(object o)
			{
				ValidationResult rval = validateStr((string) o);
				return rval;
			}
		}

		private class OrEmptyValidator : StringValidator
		{
			private readonly Validator validator;

			public OrEmptyValidator(Validator validator)
			{
				this.validator = validator;
			}

			public virtual ValidationResult validateStr(string s)
			{
				ValidationResult rval;
				if (s.Length == 0)
				{
					rval = ValidationResult.createValid(s);
				}
				else
				{
					rval = validator.validate(s);
				}
				return rval;
			}

			public virtual ValidationResult validate(object o)
			{
				ValidationResult rval = validateStr((string) o);
				return rval;
			}
		}

		private class MinValidator : Validator
		{
			private readonly int min;
			private readonly Model subjectM;
			private readonly Gender gender;
			private readonly Dictionary dictionary;

			public MinValidator(int min, Model subjectM, Gender gender, Dictionary dictionary)
			{
				this.min = min;
				this.subjectM = subjectM;
				this.gender = gender;
				this.dictionary = dictionary;
			}

			public virtual ValidationResult validate(object o)
			{
				string s = (string) o;
				java.lang.Integer i = tryParseInt(s);
				ValidationResult rval;
				if (i == null)
				{
					string msg = (string) DialogHelper.getInvalid(subjectM, gender, dictionary).get();
					rval = ValidationResult.createSynInvalid(Invalid.create(msg, s));
				}
				else if (i.intValue() < min)
				{
					Model minM = new ConstModel(java.lang.Integer.toString(min));
					string msg = (string) DialogHelper.getGreaterInc(subjectM, minM, gender, dictionary).get();
					rval = ValidationResult.createSemInvalid(InvalidInt.create(msg, i.intValue(), s));
				}
				else
				{
					rval = ValidationResult.createValid(ValidInt.create(i.intValue(), s));
				}
				return rval;
			}
		}

		private class LengthRangeValidator : Validator
		{
			private readonly Model subjectM;
			private readonly Gender gender;
			private readonly Length min;
			private readonly Length max;
			private readonly LengthUnit unit;
			private readonly Dictionary dictionary;

			public LengthRangeValidator(Model subjectM, Gender gender, Length min, Length max, LengthUnit unit, Dictionary dictionary)
			{
				this.subjectM = subjectM;
				this.gender = gender;
				this.min = min;
				this.max = max;
				this.unit = unit;
				this.dictionary = dictionary;
			}

			public virtual ValidationResult validate(object o)
			{
				string s = (string) o;
				char decimalPoint = ((string) dictionary.getDecimalPoint().get())[0];
				Length length = LengthInterpreter.tryParse(s, unit, decimalPoint);
				ValidationResult rval;
				if (length == null)
				{
					string msg = (string) DialogHelper.getInvalid(subjectM, gender, dictionary).get();
					rval = ValidationResult.createSynInvalid(Invalid.create(msg, s));
				}
				else if (LengthHelper.calcLogPx(length) < LengthHelper.calcLogPx(min) || LengthHelper.calcLogPx(length) > LengthHelper.calcLogPx(max))
				{
					Model minM = new ConstModel(LengthInterpreter.printWithoutUnit(min, unit, decimalPoint));
					Model maxM = new ConstModel(LengthInterpreter.printWithoutUnit(max, unit, decimalPoint));
					Model unitM = new ConstModel(LengthInterpreter.printUnit(unit));
					string msg = (string) DialogHelper.getOutOfRangeUnit(subjectM, minM, maxM, unitM, gender, dictionary).get();
					rval = ValidationResult.createSemInvalid(InvalidString.create(msg, s));
				}
				else
				{
					rval = ValidationResult.createValid(s);
				}
				return rval;
			}
		}
	}
}
