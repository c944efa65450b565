/*
 * Represents a choice among four database sources (none, a server, an XML file or an Oracle
 * server) as an immutable tagged value. variant_ holds the tag 0 to 3 and value_ the matching
 * payload, which is null only for none. Static create and mk methods build instances, is methods
 * test the tag, and as methods check it before casting value_. Equality, ToString and the cached
 * hash all branch on the same tag.
 */
using ocean.common;

namespace elmevio.config
{
	public class DatabaseServerOption : schema.runtime.datatypes.ImmObject
	{

		private const int TYPE_HASH = - 2114969901;

		private int hash = 0;

		private readonly int variant_;

		private readonly System.Object value_;

		/// <summary>
		/// Shared instance returned by every createNone call, so all none values are the same
		/// reference.
		/// </summary>
		private static readonly elmevio.config.DatabaseServerOption CONST_NONE = new DatabaseServerOption(0);

		private DatabaseServerOption(int variant)
		{
			this.variant_ = variant;
			this.value_ = null;
		}

		/// <summary>
		/// Payload constructor; its null check means only the none variant ever holds a null
		/// value_.
		/// </summary>
		private DatabaseServerOption(int variant, System.Object value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant_ = variant;
			this.value_ = value;
		}

		public static elmevio.config.DatabaseServerOption createNone()
		{
			elmevio.config.DatabaseServerOption result = CONST_NONE;
			return result;
		}

		public static elmevio.config.DatabaseServerOption createServer(elmevio.config.DatabaseServer value)
		{
			elmevio.config.DatabaseServerOption result = new elmevio.config.DatabaseServerOption(1, value);
			return result;
		}

		public static elmevio.config.DatabaseServerOption createXml(elmevio.config.XMLFile value)
		{
			elmevio.config.DatabaseServerOption result = new elmevio.config.DatabaseServerOption(2, value);
			return result;
		}

		public static elmevio.config.DatabaseServerOption createOracle(elmevio.config.OracleDatabaseServer value)
		{
			elmevio.config.DatabaseServerOption result = new elmevio.config.DatabaseServerOption(3, value);
			return result;
		}

		/// <summary>
		/// The mk methods build the payload through its own create method and then wrap it. For
		/// example, mkXml(uri, xsd) gives variant 2 holding XMLFile.create(uri, xsd).
		/// </summary>
		public static elmevio.config.DatabaseServerOption mkServer(System.String address, System.String database, System.String user)
		{
			elmevio.config.DatabaseServerOption result = createServer(elmevio.config.DatabaseServer.create(address, database, user));
			return result;
		}

		public static elmevio.config.DatabaseServerOption mkXml(System.String uri, System.String xsd)
		{
			elmevio.config.DatabaseServerOption result = createXml(elmevio.config.XMLFile.create(uri, xsd));
			return result;
		}

		public static elmevio.config.DatabaseServerOption mkOracle(elmevio.config.OracleDatabaseServerDescriptor descriptor, System.String user)
		{
			elmevio.config.DatabaseServerOption result = createOracle(elmevio.config.OracleDatabaseServer.create(descriptor, user));
			return result;
		}

		public virtual bool isNone()
		{
			bool result = (variant_ == 0);
			return result;
		}

		public virtual bool isServer()
		{
			bool result = (variant_ == 1);
			return result;
		}

		/// <summary>
		/// The tag is checked before the cast, so calling this on a non-server value is stopped by
		/// the ensure check rather than reaching the cast.
		/// </summary>
		public virtual elmevio.config.DatabaseServer asServer()
		{
			schema.runtime.err.SchemaException.ensure(isServer());
			elmevio.config.DatabaseServer result = (elmevio.config.DatabaseServer) value_;
			return result;
		}

		public virtual bool isXml()
		{
			bool result = (variant_ == 2);
			return result;
		}

		public virtual elmevio.config.XMLFile asXml()
		{
			schema.runtime.err.SchemaException.ensure(isXml());
			elmevio.config.XMLFile result = (elmevio.config.XMLFile) value_;
			return result;
		}

		public virtual bool isOracle()
		{
			bool result = (variant_ == 3);
			return result;
		}

		public virtual elmevio.config.OracleDatabaseServer asOracle()
		{
			schema.runtime.err.SchemaException.ensure(isOracle());
			elmevio.config.OracleDatabaseServer result = (elmevio.config.OracleDatabaseServer) value_;
			return result;
		}

		public virtual void  match()
		{
			if (isNone())
			{

			}
			else if (isServer())
			{

			}
			else if (isXml())
			{

			}
			else if (isOracle())
			{

			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Each branch calls only the accessor for its own variant, so the tag check runs and the
		/// payload is discarded. A variant outside 0 to 3 throws Err.errM.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isNone())
			{

			}
			else if (isServer())
			{
				asServer();
			}
			else if (isXml())
			{
				asXml();
			}
			else if (isOracle())
			{
				asOracle();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			System.String result;
			if (isNone())
			{
				result = "none";
			}
			else if (isServer())
			{
				result = "" + "server(" + asServer() + ")";
			}
			else if (isXml())
			{
				result = "" + "xml(" + asXml() + ")";
			}
			else if (isOracle())
			{
				result = "" + "oracle(" + asOracle() + ")";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return result;
		}

		public virtual bool eq(elmevio.config.DatabaseServerOption obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
			{
				// Equal when the tags match and the payloads are equal by Equals; none values
				// match through their shared null payload.
				result = variant_ == obj.variant_ && ((value_ == null) ? obj.value_ == null : obj.value_ != null && value_.Equals(obj.value_));
			}
			return result;
		}

		public override bool Equals(object obj)
		{
			bool result = obj is elmevio.config.DatabaseServerOption && eq((elmevio.config.DatabaseServerOption) obj);
			return result;
		}

		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				// Tag term: variant 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373. It
				// is then XORed with the payload's hash, or with TYPE_HASH for none.
				result = (variant_ * (variant_ - 79)) + 1601;
				if (value_ != null)
				{
					System.Object e = value_;
					result ^= e is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) e):e.GetHashCode();
				}
				else
				{
					result ^= TYPE_HASH;
				}
				// Zero is stored as TYPE_HASH because a zero in hash marks a cache that has not
				// been computed yet.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}

		virtual public System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
