using System;
using com.ms.vjsharp.cor;
using java.lang;

namespace oracle.jdbc.oracore {
	/// <summary>
	/// Pickler of an object type (ADT): reads the type's descriptor (TDS) from the server,
	/// holds its attribute types, and turns object images into attribute values and back.
	/// </summary>
	[JavaInterfaces("1;java/io/Serializable;")]
	public class OracleTypeADT : OracleNamedType, java.io.Serializable
	{
		public OracleTypeADT(string fullName) : base()
		{
			this.m_fullName = fullName;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeADT(string fullName, java.sql.Connection connection) : base(fullName, (oracle.jdbc.@internal.OracleConnection)connection)
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeADT(OracleTypeADT parent, int index, java.sql.Connection connection) : base(parent, index, (oracle.jdbc.@internal.OracleConnection)connection)
		{
		}
	}
}
