/*
 * Holds a pointer to one token as a tagged value with nine variants. parEnd, parBrSym and
 * emptyContent carry no payload and are shared single instances. br, anchor, hTab, pagebr, text
 * and image each wrap a payload of their own Token...Ptr type, built either directly by a create
 * method or by a mk method that first calls that type's create with the given fields. Readers test
 * the variant with an is method and then fetch the payload with the matching as method, which
 * throws SchemaException on a mismatch. Equality compares variant and payload, and the hash is
 * cached per instance.
 */
using System;
namespace elmevio
{
	namespace sybelia
	{
		namespace sybelia_doc
		{
			using schema.runtime.@internal.datatypes;
			using schema.runtime.err;
			using schema.runtime.datatypes;
			using elmevio.reportschema.document;
			using ocean.common;
			
			
			public class TokenPtr : ImmObject
			{
				private int hash = 0;
				/// <summary>
				/// Variant numbers: 0 parEnd, 1 parBrSym, 2 br, 3 anchor, 4 hTab, 5 pagebr, 6 text,
				/// 7 image, 8 emptyContent.
				/// </summary>
				private readonly int variant;
				private readonly System.Object value;
				/// <summary>
				/// Used only for the three payload-less singletons, and leaves value null.
				/// </summary>
				private TokenPtr(int variant)
				{
					this.variant = variant;
					this.value = null;
				}
				/// <summary>
				/// Payload variants must carry a non-null object, so passing null to any create
				/// method that takes a payload fails here.
				/// </summary>
				private TokenPtr(int variant, System.Object value)
				{
					SchemaException.ensure(value != null);
					this.variant = variant;
					this.value = value;
				}
				public static TokenPtr createParEnd()
				{
					// Returns the same instance every time, so two parEnd pointers are also
					// reference-equal.
					TokenPtr result = CONST_PAREND;
					return result;
				}
				private static readonly TokenPtr CONST_PAREND = new TokenPtr(0);
				public static TokenPtr createParBrSym()
				{
					TokenPtr result = CONST_PARBRSYM;
					return result;
				}
				private static readonly TokenPtr CONST_PARBRSYM = new TokenPtr(1);
				public static TokenPtr createBr(TokenBrPtr value)
				{
					TokenPtr result = new TokenPtr(2, value);
					return result;
				}
				public static TokenPtr createAnchor(TokenAnchorPtr value)
				{
					TokenPtr result = new TokenPtr(3, value);
					return result;
				}
				public static TokenPtr createHTab(TokenHTabPtr value)
				{
					TokenPtr result = new TokenPtr(4, value);
					return result;
				}
				public static TokenPtr createPagebr(TokenPageBrPtr value)
				{
					TokenPtr result = new TokenPtr(5, value);
					return result;
				}
				public static TokenPtr createText(TokenTextPtr value)
				{
					TokenPtr result = new TokenPtr(6, value);
					return result;
				}
				public static TokenPtr createImage(TokenImagePtr value)
				{
					TokenPtr result = new TokenPtr(7, value);
					return result;
				}
				public static TokenPtr createEmptyContent()
				{
					TokenPtr result = CONST_EMPTYCONTENT;
					return result;
				}
				private static readonly TokenPtr CONST_EMPTYCONTENT = new TokenPtr(8);
				/// <summary>
				/// Builds the TokenBrPtr from parPos and wraps it as variant 2. The other mk
				/// methods follow the same pattern, each with its own payload's create.
				/// </summary>
				public static TokenPtr mkBr(int parPos)
				{
					TokenPtr result = createBr(TokenBrPtr.create(parPos));
					return result;
				}
				public static TokenPtr mkAnchor(int parPos)
				{
					TokenPtr result = createAnchor(TokenAnchorPtr.create(parPos));
					return result;
				}
				public static TokenPtr mkHTab(int parPos, long signWidth, RSFont signFont)
				{
					TokenPtr result = createHTab(TokenHTabPtr.create(parPos, signWidth, signFont));
					return result;
				}
				public static TokenPtr mkPagebr(int parPos)
				{
					TokenPtr result = createPagebr(TokenPageBrPtr.create(parPos));
					return result;
				}
				/// <summary>
				/// Passes all six arguments, in order, to TokenTextPtr.create, so a null charsDir
				/// is rejected there before any TokenPtr is made.
				/// </summary>
				public static TokenPtr mkText(int parPos, int charStart, int charEnd, bool isVar, int parElemTextLen, RSDirection charsDir)
				{
					TokenPtr result = createText(TokenTextPtr.create(parPos, charStart, charEnd, isVar, parElemTextLen, charsDir));
					return result;
				}
				public static TokenPtr mkImage(int parPos, int height, int width, SchemaBinary data)
				{
					TokenPtr result = createImage(TokenImagePtr.create(parPos, height, width, data));
					return result;
				}
				public virtual bool isParEnd()
				{
					bool result = variant == 0;
					return result;
				}
				public virtual bool isParBrSym()
				{
					bool result = variant == 1;
					return result;
				}
				public virtual bool isBr()
				{
					bool result = variant == 2;
					return result;
				}
				public virtual TokenBrPtr asBr()
				{
					SchemaException.ensure(isBr());
					TokenBrPtr result = (TokenBrPtr) value;
					return result;
				}
				public virtual bool isAnchor()
				{
					bool result = variant == 3;
					return result;
				}
				public virtual TokenAnchorPtr asAnchor()
				{
					SchemaException.ensure(isAnchor());
					TokenAnchorPtr result = (TokenAnchorPtr) value;
					return result;
				}
				public virtual bool isHTab()
				{
					bool result = variant == 4;
					return result;
				}
				public virtual TokenHTabPtr asHTab()
				{
					SchemaException.ensure(isHTab());
					TokenHTabPtr result = (TokenHTabPtr) value;
					return result;
				}
				public virtual bool isPagebr()
				{
					bool result = variant == 5;
					return result;
				}
				public virtual TokenPageBrPtr asPagebr()
				{
					SchemaException.ensure(isPagebr());
					TokenPageBrPtr result = (TokenPageBrPtr) value;
					return result;
				}
				public virtual bool isText()
				{
					bool result = variant == 6;
					return result;
				}
				public virtual TokenTextPtr asText()
				{
					SchemaException.ensure(isText());
					TokenTextPtr result = (TokenTextPtr) value;
					return result;
				}
				public virtual bool isImage()
				{
					bool result = variant == 7;
					return result;
				}
				public virtual TokenImagePtr asImage()
				{
					SchemaException.ensure(isImage());
					TokenImagePtr result = (TokenImagePtr) value;
					return result;
				}
				public virtual bool isEmptyContent()
				{
					bool result = variant == 8;
					return result;
				}
				public virtual void  match()
				{
					if (isParEnd())
						return ;
					if (isParBrSym())
						return ;
					if (isBr())
						return ;
					if (isAnchor())
						return ;
					if (isHTab())
						return ;
					if (isPagebr())
						return ;
					if (isText())
						return ;
					if (isImage())
						return ;
					if (isEmptyContent())
						return ;
					throw Err.errM(this);
				}
				public virtual void  matchUnpack()
				{
					// Payload-less variants return straight away. For the others, the matching as
					// method runs and its result is discarded. Any variant number outside 0 to 8
					// throws Err.errM.
					if (isParEnd())
						return ;
					if (isParBrSym())
						return ;
					if (isBr())
					{
						
						asBr();
					}
					else if (isAnchor())
					{
						
						asAnchor();
					}
					else if (isHTab())
					{
						
						asHTab();
					}
					else if (isPagebr())
					{
						
						asPagebr();
					}
					else if (isText())
					{
						
						asText();
					}
					else if (isImage())
					{
						
						asImage();
					}
					else if (isEmptyContent())
						return;
					else
						throw Err.errM(this);
				}
				public override System.String ToString()
				{
					// Payload variants print the payload's own ToString inside parentheses, such
					// as text({parPos=..., ...}). The other variants print just their name.
					System.String result;
					if (isParEnd()) 
						result = "parEnd";
					else if (isParBrSym())
						result = "parBrSym";
					else if (isBr())
						result = "br(" + asBr() + ")";
					else if (isAnchor())
						result = "anchor(" + asAnchor() + ")";
					else if (isHTab())
						result = "hTab(" + asHTab() + ")";
					else if (isPagebr())
						result = "pagebr(" + asPagebr() + ")";
					else if (isText())
						result = "text(" + asText() + ")";
					else if (isImage())
						result = "image(" + asImage() + ")";
					else if (isEmptyContent())
						result = "emptyContent";
					else
						throw SchemaException.err();
					return result;
				}
				public virtual bool eq(TokenPtr obj)
				{
					
					// Payload-less variants pass on value == null on both sides. Payload variants
					// defer to the payload's Equals; a TokenTextPtr, for example, compares all six
					// fields.
					bool result;
					if (obj == null)
						result = false;
					else if (this == obj)
						result = true;
					else if (variant == obj.variant && ((value == null)?obj.value == null:((System.Object) value).Equals(obj.value)))
						result = true;
					else
						result = false;
					return result;
				}
				
				public  override bool Equals(System.Object obj)
				{
					bool result;
					if ((!(obj is TokenPtr)) || !eq((TokenPtr) obj))
						result = false;
					else
						result = true;
					return result;
				}
				
				private static readonly int TYPE_HASH = (int) (- 1039174059L);
				public override int GetHashCode()
				{
					int cached;
					// A zero field means the hash is not yet computed, and a zero result is
					// swapped for TYPE_HASH so the cache is filled anyway. Example: parEnd has no
					// payload, so its hash is (0*(0-79)+1601) ^ TYPE_HASH = 1601 ^ TYPE_HASH. A br
					// pointer (2) starts from 2*(-77)+1601 = 1447 and is XORed with its payload's
					// hash.
					if (hash == 0)
					{
						int result = variant * (variant - 79) + 1601;
						if (value != null)
						{
							System.Object current = value;
							// String payloads are hashed with StringImpl.hashCode instead of
							// String.GetHashCode. None of this type's create methods stores a
							// string, so the payload's own GetHashCode is what applies.
							result ^= (!(current is System.String)?current.GetHashCode():com.ms.vjsharp.lang.StringImpl.hashCode((System.String) current));
						}
						else
							result ^= TYPE_HASH;
						hash = (result != 0)?result:TYPE_HASH;
					}
					cached = hash;
					return cached;
				}
			}
		}
	}
}
