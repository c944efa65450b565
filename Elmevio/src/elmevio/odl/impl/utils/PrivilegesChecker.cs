/*
 * Decides whether the schema's current privilege group allows a function, an entity, an attribute,
 * raw SQL or a where clause. tryCreate resolves the current group name to a PrivilegeGroup and
 * gives no checker when there is none. Each object check consults the group's negative privileges
 * first, and a denial there decides the answer. After that, the privilege kind decides: a positive
 * kind allows only what it lists, and a negative kind allows everything not denied. Unrecognised
 * variants throw through Err.err().
 */
using elmevio.odl.intf.types.erschema;
using ocean.common;

namespace elmevio.odl.impl.utils
{
	public class PrivilegesChecker
	{
		/// <summary>
		/// Set once by tryCreate; each check reads its negative privileges, its privilege kind or
		/// its forbidden flags.
		/// </summary>
		private readonly PrivilegeGroup group;

		private PrivilegesChecker(PrivilegeGroup group)
		{
			this.group = group;
		}

		/// <summary>
		/// Returns null both when no group is current and when the named group is absent from
		/// getPrivilegeGroups, so callers must handle a null checker.
		/// </summary>
		public static PrivilegesChecker tryCreate(SchemaPrivileges privileges)
		{
			GroupOption currGroup = privileges.getCurrGroup();

			string groupName;
			PrivilegeGroup curPrivlGroup;
			PrivilegesChecker result;

			if (currGroup.isNone())
				result = null;
			else if (currGroup.isGroup())
			{
				groupName = currGroup.asGroup().getGroupName();
				curPrivlGroup = privileges.getPrivilegeGroups().tryGet(groupName);
				if (curPrivlGroup == null)
					result = null;
				else
					result = new PrivilegesChecker(curPrivlGroup);
			}
			else
				throw Err.err();

			return result;
		}

		public virtual bool checkFunction(FunctionRef func)
		{
			PrivilegeKind privilegekind = group.getPrivilegeKind();

			bool result;

			// A function found in the negative list is denied even when the group's kind is
			// negative.
			if (group.getNegativeP().getFunctions().find(func) >= 0)
			{
				result = false;
			}
			else if (privilegekind.isPositive())
			{
				int find = privilegekind.asPositive().getFunctions().find(func);
				if (find < 0)
					result = false;
				else
					result = true;
			}
			else if (privilegekind.isNegative())
			{
				result = true;
			}
			else
				throw Err.err();

			return result;
		}

		public virtual bool checkEntity(string entRef)
		{
			Privileges forbidden = group.getNegativeP();
			EntityPrivilege critPrivil = forbidden.getEntities().tryGet(entRef);

			if (critPrivil != null)
			{
				AttrPrivileges pa = critPrivil.getAttrs();
				// A denial covering only some attributes does not deny the whole entity, so the
				// empty branch falls through to the kind check.
				if (pa.isAll())	// проверка атрибутов этой сущности нет смысла
					return false;
				else if (pa.isSome()) // запрет на уловне атрибутов есть смысл проверить
				{}
				else
					throw Err.err();
			}

			PrivilegeKind kind = group.getPrivilegeKind();
			if (kind.isPositive())
			{
				EntityPrivilege entState = kind.asPositive().getEntities().tryGet(entRef);
				if (entState == null)
					return false;
				else return true;
			}
			else if (kind.isNegative())
				return true;
			else
				throw Err.err();
		}

		public virtual bool checkAttr(string entRef, AttrRef attr)
		{
			Privileges forbidden = group.getNegativeP();
			EntityPrivilege critPrivil = forbidden.getEntities().tryGet(entRef);

			if (critPrivil != null)
			{
				AttrPrivileges pa = critPrivil.getAttrs();
				if(pa.isAll()) // проверка атрибутов этой сущности не нужна
					return false;
				else if (pa.isSome())
				{
					if (pa.asSome().find(attr) >= 0) // атрибут запрещен
						return false;
				}
				else
					throw Err.err();
			}

			PrivilegeKind kind = group.getPrivilegeKind();
			if (kind.isPositive())
			{
				EntityPrivilege critPrivilp = kind.asPositive().getEntities().tryGet(entRef);
				if (critPrivilp != null)
				{
					AttrPrivileges pa = critPrivilp.getAttrs();
					if(pa.isAll())
						return true;

					else if (pa.isSome())
					{
						// Example: a positive kind lists entity E with Some[a]; checkAttr(E, a)
						// gives true and checkAttr(E, b) gives false, unless the negative list
						// names a under E, which is checked first.
						int find = pa.asSome().find(attr);
						if (find < 0)
							return false;
						return true;
					}
					else
						throw Err.err();
				}
				else
					return false;
			}
			else if (kind.isNegative())
				return true;
			else
				throw Err.err();
		}

		public virtual bool checkSQL()
		{
			// The SQL and where checks ignore the privilege kind and read only the forbidden
			// flags.
			return !group.getForbidden().getSql();
		}

		public virtual bool checkWhere()
		{
			return !group.getForbidden().getWhere();
		}
	}
}
