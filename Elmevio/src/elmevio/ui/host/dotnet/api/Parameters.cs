/*
 * Collects named query parameters for a report and exposes them as RSQueryArgs. Collection starts
 * from RSQueryArgs.EMPTY, and each add call stores the value returned by add back into args.
 */
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ui.host.dotnet.api
{
	public class Parameters
	{
		private RSQueryArgs args;
        public Parameters()
        {
            this.args = RSQueryArgs.EMPTY;

        }
		/// <summary>
		/// A single value is stored as a one-element value array.
		/// </summary>
		public void addParameter(string name, string  value)
		{

            RSQueryArg arg = RSQueryArg.create(name, RSQueryArgValue.createValue(DataValueArray.EMPTY.add(value)));

			this.args = this.args.add(arg);
		}
        /// <summary>
        /// Values are added in array order; an empty array yields a parameter with no values.
        /// </summary>
        public void addParameter(string name, string [] value)
        {
            DataValueArray dataValues = DataValueArray.EMPTY;
            for (int i=0; i<value.Length; i++){
                dataValues = dataValues.add(value[i]);
            }

            RSQueryArg arg = RSQueryArg.create(name, RSQueryArgValue.createValue(dataValues));

            this.args = this.args.add(arg);
        }




        public RSQueryArgs getRSQueryArgs()
        {
            return this.args;
        }



		}
	}
