/*
 * Holds a deferred fix-up for a type descriptor: the patch kind, owning type, position and type
 * code are stored at construction, and apply is later called with the resolved type to wire it
 * into that owner. A normal patch treats the owner as an OracleTypeUPT and makes the resolved type
 * its real type. A simple patch treats the owner as a collection and makes the resolved type its
 * element type.
 */
namespace oracle.jdbc.oracore
{
	using System;

	public class TDSPatch
	{
		public const System.Int32 S_NORMAL_PATCH = 0;
		public const System.Int32 S_SIMPLE_PATCH = 1;
		public System.Int32 m_type;
		public oracle.jdbc.oracore.OracleType m_owner;
		public System.Int64 m_pos;
		public System.Int32 m_uptCode;

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public TDSPatch(System.Int32 type, oracle.jdbc.oracore.OracleType owner, System.Int64 position, System.Int32 uptCode)
		{
			m_type = type;
			m_owner = owner;
			m_pos = position;
			m_uptCode = uptCode;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual System.Int32 getType()
		{
			return m_type;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual oracle.jdbc.oracore.OracleNamedType getOwner()
		{
			return (oracle.jdbc.oracore.OracleNamedType) m_owner;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual System.Int64 getPosition()
		{
			return m_pos;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual System.SByte getUptTypeCode()
		{
			// Narrows the stored code to a signed byte, so a code above 127 wraps; for example,
			// 200 becomes -56.
			return (System.SByte) m_uptCode;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  apply(oracle.jdbc.oracore.OracleType type)
		{
			// Passes -1 as the opcode, which only the simple-patch branch stores.
			apply(type, - 1);
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  apply(oracle.jdbc.oracore.OracleType type, System.Int32 opcode)
		{
			if (m_type == S_NORMAL_PATCH)
			{
				oracle.jdbc.oracore.OracleTypeUPT upt = (oracle.jdbc.oracore.OracleTypeUPT) m_owner;
				upt.m_realType = (oracle.jdbc.oracore.OracleTypeADT) type;
				if (type is oracle.jdbc.oracore.OracleNamedType)
				{
					oracle.jdbc.oracore.OracleNamedType namedType = (oracle.jdbc.oracore.OracleNamedType) type;
					// The resolved type takes over the parent and order that the OracleTypeUPT
					// placeholder already held, so its place in the enclosing type is unchanged.
					namedType.setParent(((oracle.jdbc.oracore.OracleNamedType) upt).getParent());
					namedType.setOrder(((oracle.jdbc.oracore.OracleNamedType) upt).getOrder());
				}
			}
			else if (m_type == S_SIMPLE_PATCH)
			{
				oracle.jdbc.oracore.OracleTypeCOLLECTION collection = (oracle.jdbc.oracore.OracleTypeCOLLECTION) m_owner;
				collection.m_opcode = opcode;
				collection.m_elemType = type;
				if (type is oracle.jdbc.oracore.OracleNamedType)
				{
					oracle.jdbc.oracore.OracleNamedType namedType = (oracle.jdbc.oracore.OracleNamedType) type;
					namedType.setParent((oracle.jdbc.oracore.OracleTypeADT) collection);
					// An element type always sits at order 1 under its collection, which becomes
					// its parent.
					namedType.setOrder(1);
				}
			}
			else
			{
				// Any other patch kind raises error 1 through DBError.
				oracle.jdbc.dbaccess.DBError.throwSqlException(1, (System.Object) null);
			}
		}
	}
}
