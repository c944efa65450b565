/*
 * Declares the actions a UF component can trigger: transferring focus and saving, edits on
 * UFSchemaElem items, UF expressions and fields on entities, user-defined relations, Oddl
 * parameters, primary keys and user queries, plus function dialogs and automatic naming. Entities
 * are addressed by EntityRef, attributes by EntityAttrRef, relations by a string identifier and
 * parameters by ODDLParamKey.
 */
using System;

using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;

using elmevio.ui.appLogic.mgrs;
using elmevio.ui.appLogic.ufscomp.types;

using elmevio.ufn.intf.types;
using elmevio.odl.intf.types.erschema;

using elmevio.reportschema.document;
using elmevio.reportschema.clipboard;

namespace elmevio.ui.appLogic.ufscomp
{
	[JavaInterface]
	public interface UFCompHandler
	{
		void transferFocus();
		void saveUFN();
		
		void removeUFElem(UFSchemaElem elem);
		void paste(RSClipboard clip, bool special);
		void editUFName(UFSchemaElem elem);
		void setUFName(UFNames ufn, UFSchemaElem elem, UFName name);
		void promptForUFFormat(UFSchemaElem elem);

		void addUFExpr(EntityRef ent);
		void editUFExpr(EntityAttrRef attr);
		void removeUFExpr(EntityAttrRef attr);
		void promptForEntityUFFields(EntityRef elem);

		void addUserDefRel(EntityRef elem);
		void removeUserDefRel(string ident);
		void editUserDefRel(string ident);

		void addOddlParam(EntityRef refOrNull);
		void editOddlParam(logic.intf.types.ODDLParamKey key);
		void removeOddlParam(logic.intf.types.ODDLParamKey key);
		/// <summary>
		/// Unlike the other entity actions, this one names the entity by a plain string instead of
		/// an EntityRef.
		/// </summary>
		void setPrimaryKeys(String entName);
		
		void editUserQuery(EntityRef elem);
		void removeUserQuery(EntityRef elem);
		
		/// <summary>
		/// Both dialogs receive a FunctionRef together with a Function object.
		/// </summary>
		void showFuntionProperties(FunctionRef name, Function function);
		void showPrimaryKeyDialog(FunctionRef name, Function fun);
		void autoAddUFNames(UFNameableElems elems);
	}
}
