/*
 * Copies the data-error and no-data texts out of a Dictionary into a reportschema SimpleDataDict.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime;
using elmevio.ui.compLib.types;
using elmevio.ui.lang;
using com.ms.vjsharp.lang;

using intf=elmevio.logic.intf;
using appliers=elmevio.logic.intf.appliers;
using java=com.ms.vjsharp;
namespace elmevio.ui.appLogic.helpers{
public class SimpleDataDictHelper{
	
	public static elmevio.reportschema.SimpleDataDict getSimpleDataDict(Dictionary dictionary){
		// Both values are cast to string, so a value of any other type throws
		// InvalidCastException; the data-error text goes first, the no-data text second.
		elmevio.reportschema.SimpleDataDict result =
			elmevio.reportschema.SimpleDataDict.create((string)dictionary.getDataError().get(), (string)dictionary.getNoData().get());
		return result;
	}
	
	
  public virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    Object tmp = base.MemberwiseClone();
    return tmp;
  }


  public override String ToString() {
    String ret = ObjectImpl.jloToString(this);
    return ret;
  }


}//end of class

}//end of namespace
