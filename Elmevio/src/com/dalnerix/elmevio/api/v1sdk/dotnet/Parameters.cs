using System;
using System.Windows.Forms;
using ocean.common;

namespace com.dalnerix.elmevio.api.v1sdk.dotnet
{
    using elmevio = global::elmevio;

    //WRAPPER represents parametres of the query, a query should be initialized for example with the
    //$!$ default arguments $!$  getRSQueryArgs from another query in the grs object (grs0.getRpt().getDataQuery(queryIx)), 
    //because DBDesigner uses these arguments when qdata queries). 
    //If there is a need to display a parameter prompting dialog too, you should override the default 
    //arguments after the dialog closing
    public class Parameters
    {
        /// <summary>
        /// Arguments are kept as a value that add returns anew, so every addParameter replaces this
        /// field instead of changing it in place.
        /// </summary>
        private elmevio.odl.intf.types.query.RSQueryArgs args;

        //WRAPPER creates empty parameters
        public Parameters() 
        {
            this.args = elmevio.odl.intf.types.query.RSQueryArgs.EMPTY;
        }

        //WRAPPER creates parameters from the given query arguments
        public Parameters(elmevio.odl.intf.types.query.RSQueryArgs args) 
        {
            this.args = args;
        }

        //GAPI, creates an argument for the query if it has the parameter with the specific $$$ name $$$ and a single value type.
        //parameterName is the name of the parameter, value - a value why should be set, it corresponds with the parameter type
        //given in application.tmph/Pars.java, of course $$$ Integers $$$ 
        public void addParameter(String name, String value)
        {
            // A single value is stored as a one-item list, the same shape a list parameter with
            // one entry has.
            elmevio.odl.intf.types.query.RSQueryArg arg = elmevio.odl.intf.types.query.RSQueryArg.create(name, elmevio.odl.intf.types.query.RSQueryArgValue.createValue(elmevio.odl.intf.types.datatypes.DataValueArray.EMPTY.add(value)));
            // No check is made for an existing argument of the same name, so calling addParameter
            // twice with one name adds two arguments.
            this.args = this.args.add(arg);
        }

        //WRAPPER creates an argument for the query if it has the parameter with the specific name and list type.
        //$!$ values $!$ are a value of the list parameter
        public void addParameter(String name, String[] value)
        {
            // An empty array gives an argument with an empty list; a null array throws on Length.
            elmevio.odl.intf.types.datatypes.DataValueArray list = elmevio.odl.intf.types.datatypes.DataValueArray.EMPTY;
            for(int i = 0; i < value.Length; i++) {
                list = list.add(value[i]);
            }
            elmevio.odl.intf.types.query.RSQueryArg arg = elmevio.odl.intf.types.query.RSQueryArg.create(name, elmevio.odl.intf.types.query.RSQueryArgValue.createValue(list));
            this.args = this.args.add(arg);
        }

        //WRAPPER returns the query arguments
        public elmevio.odl.intf.types.query.RSQueryArgs getRSQueryArgs() 
        {
            return this.args;
        }
    }
}
