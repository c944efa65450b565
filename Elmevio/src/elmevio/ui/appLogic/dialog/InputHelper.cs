using elmevio.ui.appLogic.dialog.types;
using ocean.common;

namespace elmevio.ui.appLogic.dialog
{
	/// <summary>
	/// Reads the values out of the dialogs' input states and makes valid ones.
	/// </summary>
	public class InputHelper
	{
		/// <summary>
		/// The text of the input, whatever state it is in: the value when valid, otherwise the text
		/// the user typed.
		/// </summary>
		public static string getString(StringInput input)
		{
			string rval = getAnything(input);
			return rval;
		}

		/// <summary>
		/// The text of the input in any of its three states.
		/// </summary>
		public static string getAnything(StringInput input)
		{
			Err.errN(input);
			string rval;
			if (input.isValid())
			{
				rval = input.asValid();
			}
			else if (input.isSemInvalid())
			{
				rval = input.asSemInvalid().getValue();
			}
			else if (input.isSynInvalid())
			{
				rval = input.asSynInvalid().getValue();
			}
			else
			{
				throw Err.errM(input);
			}
			return rval;
		}

		/// <summary>
		/// The number of a valid or semantically invalid input; a text that is no number has none.
		/// </summary>
		public static int getInt(IntInput input)
		{
			Err.errN(input);
			int rval;
			if (input.isValid())
			{
				rval = input.asValid().getValue();
			}
			else if (input.isSemInvalid())
			{
				rval = input.asSemInvalid().getValue();
			}
			else
			{
				throw Err.errM(input);
			}
			return rval;
		}

		/// <summary>
		/// The number of a valid or semantically invalid input; a text that is no number has none.
		/// </summary>
		public static double getDouble(DoubleInput input)
		{
			Err.errN(input);
			DoubleInputBody body = input.getBody();
			double rval;
			if (body.isValid())
			{
				rval = body.asValid();
			}
			else if (body.isSemInvalid())
			{
				rval = body.asSemInvalid().getValue();
			}
			else
			{
				throw Err.errM(input);
			}
			return rval;
		}

		public static IntInput createValid(int value)
		{
			IntInput rval = IntInput.mkValid(value, java.lang.Integer.toString(value));
			return rval;
		}
	}
}
