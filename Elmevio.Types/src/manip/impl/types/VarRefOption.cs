/*
 * Immutable tagged union with five cases: global and folioNew each hold a VarRef, folio and id
 * each hold a string, and wordy holds a VarRefWordyStruct. Each factory fixes the tag, the private
 * constructor rejects a null payload, and each asX accessor checks the tag before casting the
 * shared payload. Equality and hashing combine the tag with the payload, so cases that share a
 * payload type stay distinct.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using java.lang;
using ocean.common;

namespace elmevio.manip.impl.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class VarRefOption : ImmObject
	{


		private const int TYPE_HASH = -474547295;

		private int hash;
		/// <summary>
		/// Case tag: 0 global, 1 folio, 2 folioNew, 3 wordy, 4 id.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;

		/// <summary>
		/// Every factory passes through here, so no case can hold a null payload.
		/// </summary>
		private VarRefOption(int variant, System.Object value)
		{
			this.hash = 0;

			SchemaException.ensure(((value != null)?1:0) != 0);

			this.variant = variant;
			this.value = value;
		}

		public static VarRefOption createGlobal(elmevio.reportschema.document.VarRef value)
		{
			VarRefOption tmp = new VarRefOption(0, value);

			return tmp;
		}
		
		/// <summary>
		/// folio and id both store a plain string and are told apart only by the tag. For example,
		/// createFolio("a") and createId("a") are not equal.
		/// </summary>
		public static VarRefOption createFolio(System.String value)
		{
			VarRefOption tmp = new VarRefOption(1, value);

			return tmp;
		}
		
		public static VarRefOption createFolioNew(elmevio.reportschema.document.VarRef value)
		{
			VarRefOption tmp = new VarRefOption(2, value);

			return tmp;
		}
		
		public static VarRefOption createWordy(VarRefWordyStruct value)
		{
			VarRefOption tmp = new VarRefOption(3, value);

			return tmp;
		}
		
		/// <summary>
		/// Tag 4; holds the same payload type as folio, so callers must check isId rather than the
		/// payload type.
		/// </summary>
		public static VarRefOption createId(System.String value)
		{
			VarRefOption tmp = new VarRefOption(4, value);

			return tmp;
		}

		/// <summary>
		/// Builds the wordy payload from its four parts first and then wraps it with tag 3.
		/// </summary>
		public static VarRefOption mkWordy(System.String mainId, elmevio.reportschema.document.VarRef value, elmevio.reportschema.document.VarRef major, elmevio.reportschema.document.VarRef minor)
		{
			VarRefOption tmp = createWordy(VarRefWordyStruct.create(mainId, value, major, minor));

			return tmp;
		}

		public virtual bool isGlobal()
		{
			bool tmp = ((this.variant == 0)?1:0) != 0;

			return tmp;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure unless the tag is 0, so callers test isGlobal
		/// first.
		/// </summary>
		public virtual elmevio.reportschema.document.VarRef asGlobal()
		{
			SchemaException.ensure(isGlobal());


			return (elmevio.reportschema.document.VarRef) this.value;
		}
		
		public virtual bool isFolio()
		{
			bool tmp = (this.variant == 1)?true:false;

			return tmp;
		}
		
		public virtual System.String asFolio()
		{
			SchemaException.ensure(isFolio());


			return (System.String) this.value;
		}
		
		public virtual bool isFolioNew()
		{
			bool tmp = (this.variant == 2)?true:false;

			return tmp;
		}
		
		public virtual elmevio.reportschema.document.VarRef asFolioNew()
		{
			SchemaException.ensure(isFolioNew());


			return (elmevio.reportschema.document.VarRef) this.value;
		}
		
		public virtual bool isWordy()
		{
			bool tmp = (this.variant == 3)?true:false;

			return tmp;
		}
		
		public virtual VarRefWordyStruct asWordy()
		{
			SchemaException.ensure(isWordy());


			return (VarRefWordyStruct) this.value;
		}
		
		public virtual bool isId()
		{
			bool tmp = (this.variant == 4)?true:false;

			return tmp;
		}
		
		public virtual System.String asId()
		{
			SchemaException.ensure(isId());


			return (System.String) this.value;
		}

		/// <summary>
		/// Checks the tags in the order global, folio, folioNew, wordy, id, and throws Err.errM
		/// with this object only if none matches.
		/// </summary>
		public virtual void  match()
		{
			if (isGlobal())
			{
			}
			else
			{
				if (isFolio())
				{
				}
				else
				{
					if (isFolioNew())
					{
					}
					else
					{
						if (isWordy())
						{
						}
						else
						{
							if (!isId())
							{
								throw ocean.common.Err.errM(this);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Uses the same order as match but calls the accessor of the matching case, so each tag
		/// check runs again inside that accessor.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isGlobal())
			{
				asGlobal();
			}
			else if (isFolio())
			{
				asFolio();
			}
			else if (isFolioNew())
			{
				asFolioNew();
			}
			else if (isWordy())
			{
				asWordy();
			}
			else if (isId())
			{
				asId();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}


		/// <summary>
		/// Produces the case name followed by the payload in parentheses, for example folio(x) or
		/// id(x).
		/// </summary>
		public override System.String ToString()
		{
			System.String res;

			if (isGlobal())
			{
				res = "global(" + asGlobal() + ")";
			}
			else
			{
				if (isFolio())
				{
					res = "folio(" + asFolio() + ")";
				}
				else
				{
					if (isFolioNew())
					{
						res = "folioNew(" + asFolioNew() + ")";
					}
					else
					{
						if (isWordy())
						{
							res = "wordy(" + asWordy() + ")";
						}
						else
						{
							if (isId())
							{
								res = "id(" + asId() + ")";
							}
							else
							{
								throw SchemaException.err();
							}
						}
					}
				}
			}

			return res;
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise both the tag and the
		/// payload, compared by Equals, must match.
		/// </summary>
		public virtual bool eq(VarRefOption obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}
			
			
			bool res;

			// The tag is compared first, which keeps a folio and an id with the same string apart.
			if (this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value))))
			{
				res = true;
			}
			else
			{
				res = false;
			}

			return res;
		}
		
		public override bool Equals(System.Object obj)
		{
			return ((obj is VarRefOption) && eq((VarRefOption) obj));
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{			
				// The seed depends on the tag; for example, tag 1 gives 1*(1-79)+1601 = 1523 and
				// tag 4 gives 4*(4-79)+1601 = 1301. String payloads use StringImpl.hashCode, and a
				// final 0 becomes TYPE_HASH.
				this.hash = this.variant * (this.variant - 79) + 1601;
				
				if (value != null)
					this.hash ^= ((value is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value): value.GetHashCode());
				else 
					this.hash ^= TYPE_HASH;			

				this.hash = (this.hash == 0)?TYPE_HASH:this.hash;
			}

			return this.hash;
		}
	}
}
