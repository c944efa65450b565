/*
 * Ties an EntityRef type to an EnvRef and a LinkPath, all three required. create null-checks type,
 * envRef and link in that order through SchemaException.ensure before the private constructor
 * runs. setType, setEnvRef and setLink each return a new node built from the checked replacement
 * plus this node's other two fields. Equality walks eqType, eqEnvRef and eqLink, which defer to
 * each field's own eq, and the hash mixes the three field hashes once and caches the result.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.ui.appLogic.filter.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityRefNode : ImmObject
	{
		/// <summary>
		/// Cached hash; 0 means not yet computed, and GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly EntityRef type;
		private readonly EnvRef envRef;
		private readonly LinkPath link;
		private const int TYPE_HASH = 766617522;

		private EntityRefNode(EntityRef type, EnvRef envRef, LinkPath link)
		{
			this.hash = 0;
			this.type = type;
			this.envRef = envRef;
			this.link = link;
		}

		public static EntityRefNode create(EntityRef type, EnvRef envRef, LinkPath link)
		{
			int num;
			if (type == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			// type is checked first, then envRef, then link; each null passes false to
			// SchemaException.ensure.
			SchemaException.ensure(num != 0);
			int envRefSet;
			if (envRef == null)
			{
				envRefSet = 0;
			}
			else
			{
				envRefSet = 1;
			}
			SchemaException.ensure(envRefSet != 0);
			int linkSet;
			if (link == null)
			{
				linkSet = 0;
			}
			else
			{
				linkSet = 1;
			}
			SchemaException.ensure(linkSet != 0);
			EntityRefNode result = new EntityRefNode(type, envRef, link);
			return result;
		}

		public virtual EntityRef getType()
		{
			EntityRef result = this.type;
			return result;
		}

		public virtual EnvRef getEnvRef()
		{
			EnvRef result = this.envRef;
			return result;
		}

		public virtual LinkPath getLink()
		{
			LinkPath result = this.link;
			return result;
		}

		public virtual EntityRefNode setType(EntityRef type)
		{
			int num;
			if (type == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			// envRef and link come from this node, so only type changes.
			EntityRefNode result = new EntityRefNode(type, this.envRef, this.link);
			return result;
		}

		public virtual EntityRefNode setEnvRef(EnvRef envRef)
		{
			int num;
			if (envRef == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			// type and link are kept; only envRef is replaced.
			EntityRefNode result = new EntityRefNode(this.type, envRef, this.link);
			return result;
		}

		public virtual EntityRefNode setLink(LinkPath link)
		{
			int num;
			if (link == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			// type and envRef are kept; only link is replaced.
			EntityRefNode result = new EntityRefNode(this.type, this.envRef, link);
			return result;
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is EntityRefNode) || !eq((EntityRefNode)obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			bool flag = num != 0;
			return flag;
		}

		public virtual bool eq(EntityRefNode obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// The same reference is equal without comparing fields.
				if (this == obj)
				{
					result = true;
					return result;
				}
				int num;
				// Fields are compared in the order type, envRef, link, stopping at the first
				// mismatch.
				if (!EntityRefNode.eqType(this, obj) || !EntityRefNode.eqEnvRef(this, obj) || !EntityRefNode.eqLink(this, obj))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				bool flag = num != 0;
				result = flag;
			}
			return result;
		}

		private static bool eqType(EntityRefNode o1, EntityRefNode o2)
		{
			EntityRef type = o1.getType();
			EntityRef type2 = o2.getType();
			int num;
			// Both null counts as equal and one null as unequal. create keeps fields non-null, so
			// type.eq normally decides.
			if (type == null)
			{
				if (type2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else
			{
				if (type2 == null || !type.eq(type2))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			bool flag = num != 0;
			return flag;
		}

		private static bool eqEnvRef(EntityRefNode o1, EntityRefNode o2)
		{
			EnvRef envRef = o1.getEnvRef();
			EnvRef envRef2 = o2.getEnvRef();
			int num;
			if (envRef == null)
			{
				if (envRef2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else
			{
				if (envRef2 == null || !envRef.eq(envRef2))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			bool flag = num != 0;
			return flag;
		}

		private static bool eqLink(EntityRefNode o1, EntityRefNode o2)
		{
			LinkPath link = o1.getLink();
			LinkPath link2 = o2.getLink();
			int num;
			if (link == null)
			{
				if (link2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else
			{
				if (link2 == null || !link.eq(link2))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			bool flag = num != 0;
			return flag;
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append("{");
			stringBuilder.Append("type=");
			// Append(object) writes each field through its ToString, producing "{type=...,
			// envRef=..., link=...}".
			stringBuilder.Append(this.getType());
			stringBuilder.Append(", ");
			stringBuilder.Append("envRef=");
			stringBuilder.Append(this.getEnvRef());
			stringBuilder.Append(", ");
			stringBuilder.Append("link=");
			stringBuilder.Append(this.getLink());
			stringBuilder.Append("}");
			string result = stringBuilder.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hashCode = TYPE_HASH;
				// Each field hash gets a distinct added offset before the XOR. The fields are read
				// without null checks, relying on create and the setters.
				hashCode ^= this.type.GetHashCode() + -605623158;
				hashCode ^= this.envRef.GetHashCode() + 1672265142;
				hashCode ^= this.link.GetHashCode() + -605876918;
				// A zero result is swapped for TYPE_HASH so the cache marker 0 is never stored.
				this.hash = ((hashCode != 0) ? hashCode : TYPE_HASH);
			}
			int result = this.hash;
			return result;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
