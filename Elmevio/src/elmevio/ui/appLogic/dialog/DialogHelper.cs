using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.dialog
{
	/// <summary>
	/// Dictionary messages of the dialogs that depend on the grammatical gender of their subject.
	/// </summary>
	public class DialogHelper
	{
		/// <summary>
		/// "{subject} is not valid", in the form the subject's gender takes.
		/// </summary>
		public static Model getInvalid(Model subject, Gender gender, Dictionary dictionary)
		{
			Model rval;
			if (gender.isMasculinum())
			{
				rval = dictionary.getInvalidErrMasculinum(subject);
			}
			else if (gender.isFemininum())
			{
				rval = dictionary.getInvalidErrFemininum(subject);
			}
			else if (gender.isNeutrum())
			{
				rval = dictionary.getInvalidErrNeutrum(subject);
			}
			else
			{
				throw Err.errM(gender);
			}
			return rval;
		}

		/// <summary>
		/// "{subject} must be greater than or equal to {min}".
		/// </summary>
		public static Model getGreaterInc(Model subject, Model min, Gender gender, Dictionary dictionary)
		{
			Model[] models = new Model[] { subject, min };
			Model rval;
			if (gender.isMasculinum())
			{
				rval = dictionary.getGreaterIncErrMasculinum(models);
			}
			else if (gender.isFemininum())
			{
				rval = dictionary.getGreaterIncErrFemininum(models);
			}
			else if (gender.isNeutrum())
			{
				rval = dictionary.getGreaterIncErrNeutrum(models);
			}
			else
			{
				throw Err.errM(gender);
			}
			return rval;
		}

		/// <summary>
		/// "{subject} must be between {min} and {max} {unit}". The dictionary holds this text for
		/// feminine and neuter subjects only.
		/// </summary>
		public static Model getOutOfRangeUnit(Model subject, Model min, Model max, Model unit, Gender gender, Dictionary dictionary)
		{
			Model[] models = new Model[] { subject, min, max, unit };
			Model rval;
			if (gender.isFemininum())
			{
				rval = dictionary.getOutOfRangeUnitErrFemininum(models);
			}
			else if (gender.isNeutrum())
			{
				rval = dictionary.getOutOfRangeUnitErrNeutrum(models);
			}
			else
			{
				throw Err.errM(gender);
			}
			return rval;
		}
	}
}
