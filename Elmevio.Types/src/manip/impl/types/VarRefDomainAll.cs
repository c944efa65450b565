/*
 * Immutable value object that wraps a single non-null entity name string. create and setEntity
 * check for null and build a fresh instance. Equality uses string value comparison, and the hash
 * uses StringImpl.hashCode on the name, cached after first use.
 */
using System;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using java.lang;

namespace elmevio.manip.impl.types
{


	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class VarRefDomainAll : ImmObject
	{


		private const int TYPE_HASH = 601125777;

		private int hash;
		/// <summary>
		/// Entity name; never null, because both construction paths check it.
		/// </summary>
		private readonly System.String entity;

		private VarRefDomainAll(System.String entity)
		{
			this.hash = 0;

			this.entity = entity;
		}

		public static VarRefDomainAll create(System.String entity)
		{
			SchemaException.ensure(((entity != null)?1:0) != 0);

			VarRefDomainAll tmp = new VarRefDomainAll(entity);

			return tmp;
		}

		public virtual System.String getEntity()
		{
			return this.entity;
		}

		/// <summary>
		/// Builds a new instance from the given name alone, since entity is the only field.
		/// </summary>
		public virtual VarRefDomainAll setEntity(System.String entity)
		{
			SchemaException.ensure(((entity != null)?1:0) != 0);

			VarRefDomainAll tmp = new VarRefDomainAll(entity);

			return tmp;
		}

		public override bool Equals(System.Object obj)
		{
			return ((obj is VarRefDomainAll) && eq((VarRefDomainAll) obj));
		}
		
		public virtual bool eq(VarRefDomainAll obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			bool res = eqEntity(this, obj);

			return res;
		}
		
		/// <summary>
		/// Two nulls count as equal and one null as unequal; otherwise the strings are compared.
		/// </summary>
		private static bool eqEntity(VarRefDomainAll o1, VarRefDomainAll o2)
		{
			
			System.String value1 = o1.getEntity();
			System.String value2 = o2.getEntity();
			

			bool res;

			if (value1 == null)
			{
				if (value2 == null)
				{
					res = true;
				}
				else
				{
					res = false;
				}
			}
			else
			{
				// String Equals compares the characters ordinally, so names that differ only in
				// case are not equal.
				if (value2 != null && value1.Equals((System.Object) value2))
				{
					res = true;
				}
				else
				{
					res = false;
				}
			}

			
			return res;
		}



		public override System.String ToString()
		{
			
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			
			sb.append("{");
			
			sb.append("entity=");
			sb.append(getEntity());
			
			sb.append("}");
			
			System.String res = sb.ToString();

			return res;
		}
		
		/// <summary>
		/// Hashes the name with StringImpl.hashCode rather than GetHashCode, offset by a constant
		/// and XORed into the seed. A result of 0 becomes TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				this.hash = TYPE_HASH;

				this.hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;

				this.hash = (this.hash == 0)?TYPE_HASH:this.hash;
			}

			return this.hash;
		}

	}
}
