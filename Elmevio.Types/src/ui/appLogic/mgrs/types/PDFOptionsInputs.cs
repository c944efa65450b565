/*
 * Holds one immutable set of inputs: a file name, two password entries that each have a
 * confirmation entry, two booleans that choose whether each password is used, and four permission
 * booleans. Instances come only from create or from the set methods. These check that every
 * StringInput argument is non-null and then build a new object with one field replaced, so an
 * existing object is never changed. Equality compares all eleven fields in declaration order. The
 * hash code is computed once on first use and cached in the one mutable field.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using elmevio.odl.intf.types.erschema;
using elmevio.ui.appLogic.dialog.types;
namespace elmevio.ui.appLogic.mgrs.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] 
public class PDFOptionsInputs: ImmObject
{
	/// <summary>
	/// Seed for GetHashCode, and also the value stored instead when the mixed hash comes out as
	/// zero.
	/// </summary>
	private const int TYPE_HASH = - 216463755;
	/// <summary>
	/// Lazily filled hash cache where zero means not yet computed, which is why GetHashCode never
	/// stores zero. It is not readonly because GetHashCode writes it after construction.
	/// </summary>
	private int hash;
	/// <summary>
	/// fileName and the four password StringInputs are non-null in every instance. Each path to the
	/// private constructor passes either a checked argument or an existing field, and GetHashCode
	/// relies on this when it calls their GetHashCode without a null test.
	/// </summary>
	private readonly StringInput fileName;
	private readonly bool useUserPasswd;
	private readonly bool useOwnerPasswd;
	private readonly StringInput userPasswd;
	private readonly StringInput userPasswdConfirm;
	private readonly StringInput ownerPasswd;
	private readonly StringInput ownerPassdwConfirm;
	/// <summary>
	/// Four independent booleans: each is compared by value in eq and folded into the hash with its
	/// own pair of constants.
	/// </summary>
	private readonly bool flPrint;
	private readonly bool flModifyCont;
	private readonly bool flCopy;
	private readonly bool flModifyAnnot;
	/// <summary>
	/// Only create and the set methods call this constructor, and it stores its arguments without
	/// checking them, so any new factory must repeat the non-null checks. The cache starts at zero
	/// so that the first GetHashCode call computes it.
	/// </summary>
	private PDFOptionsInputs( StringInput fileName, bool useUserPasswd, bool useOwnerPasswd, StringInput userPasswd, StringInput userPasswdConfirm, StringInput ownerPasswd, StringInput ownerPassdwConfirm, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot)
	{
		hash = 0;
		this.fileName = fileName;
		this.useUserPasswd = useUserPasswd;
		this.useOwnerPasswd = useOwnerPasswd;
		this.userPasswd = userPasswd;
		this.userPasswdConfirm = userPasswdConfirm;
		this.ownerPasswd = ownerPasswd;
		this.ownerPassdwConfirm = ownerPassdwConfirm;
		this.flPrint = flPrint;
		this.flModifyCont = flModifyCont;
		this.flCopy = flCopy;
		this.flModifyAnnot = flModifyAnnot;
	}
	
	/// <summary>
	/// Public entry point: it rejects a null fileName or any null password or confirmation entry
	/// through SchemaException.ensure before building the instance, and the boolean arguments
	/// accept either value.
	/// </summary>
	public static PDFOptionsInputs create( StringInput fileName, bool useUserPasswd, bool useOwnerPasswd, StringInput userPasswd, StringInput userPasswdConfirm, StringInput ownerPasswd, StringInput ownerPassdwConfirm, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot)
	{
		SchemaException.ensure(fileName != null);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(userPasswd != null);
		SchemaException.ensure(userPasswdConfirm != null);
		SchemaException.ensure(ownerPasswd != null);
		SchemaException.ensure(ownerPassdwConfirm != null);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		PDFOptionsInputs res = new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
		return res;
	}
	
	public virtual StringInput getFileName()
	{
		StringInput res = fileName;
		return res;
	}
	
	public virtual bool getUseUserPasswd()
	{
		bool res = useUserPasswd;
		return res;
	}
	
	public virtual bool getUseOwnerPasswd()
	{
		bool res = useOwnerPasswd;
		return res;
	}
	
	public virtual StringInput getUserPasswd()
	{
		StringInput res = userPasswd;
		return res;
	}
	
	public virtual StringInput getUserPasswdConfirm()
	{
		StringInput res = userPasswdConfirm;
		return res;
	}
	
	public virtual StringInput getOwnerPasswd()
	{
		StringInput res = ownerPasswd;
		return res;
	}
	
	public virtual StringInput getOwnerPassdwConfirm()
	{
		StringInput res = ownerPassdwConfirm;
		return res;
	}
	
	public virtual bool getFlPrint()
	{
		bool res = flPrint;
		return res;
	}
	
	public virtual bool getFlModifyCont()
	{
		bool res = flModifyCont;
		return res;
	}
	
	public virtual bool getFlCopy()
	{
		bool res = flCopy;
		return res;
	}
	
	public virtual bool getFlModifyAnnot()
	{
		bool res = flModifyAnnot;
		return res;
	}
	
	/// <summary>
	/// Copy-on-write setter: it returns a new instance with fileName replaced and every other field
	/// carried over, after the same non-null check as create. The receiver and its cached hash stay
	/// untouched, so callers must keep the returned object.
	/// </summary>
	public virtual PDFOptionsInputs setFileName( StringInput fileName)
	{
		SchemaException.ensure(fileName != null);
		PDFOptionsInputs res = new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
		return res;
	}
	
	/// <summary>
	/// Boolean setters such as this one accept either value and likewise return a fresh copy rather
	/// than changing this instance.
	/// </summary>
	public virtual PDFOptionsInputs setUseUserPasswd( bool useUserPasswd)
	{
		SchemaException.ensure(true);
		PDFOptionsInputs res = new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
		return res;
	}
	
	public virtual PDFOptionsInputs setUseOwnerPasswd( bool useOwnerPasswd)
	{
		SchemaException.ensure(true);
		PDFOptionsInputs res = new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
		return res;
	}
	
	/// <summary>
	/// Rejects null as create does; the matching confirmation entry is a separate field and is not
	/// compared with this one here.
	/// </summary>
	public virtual PDFOptionsInputs setUserPasswd( StringInput userPasswd)
	{
		SchemaException.ensure(userPasswd != null);
		PDFOptionsInputs res = new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
		return res;
	}
	
	public virtual PDFOptionsInputs setUserPasswdConfirm( StringInput userPasswdConfirm)
	{
		SchemaException.ensure(userPasswdConfirm != null);
		PDFOptionsInputs res = new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
		return res;
	}
	
	public virtual PDFOptionsInputs setOwnerPasswd( StringInput ownerPasswd)
	{
		SchemaException.ensure(ownerPasswd != null);
		PDFOptionsInputs res = new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
		return res;
	}
	
	public virtual PDFOptionsInputs setOwnerPassdwConfirm( StringInput ownerPassdwConfirm)
	{
		SchemaException.ensure(ownerPassdwConfirm != null);
		PDFOptionsInputs res = new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
		return res;
	}
	
	public virtual PDFOptionsInputs setFlPrint( bool flPrint)
	{
		SchemaException.ensure(true);
		PDFOptionsInputs res = new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
		return res;
	}
	
	public virtual PDFOptionsInputs setFlModifyCont( bool flModifyCont)
	{
		SchemaException.ensure(true);
		PDFOptionsInputs res = new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
		return res;
	}
	
	public virtual PDFOptionsInputs setFlCopy( bool flCopy)
	{
		SchemaException.ensure(true);
		PDFOptionsInputs res = new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
		return res;
	}
	
	public virtual PDFOptionsInputs setFlModifyAnnot( bool flModifyAnnot)
	{
		SchemaException.ensure(true);
		PDFOptionsInputs res = new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
		return res;
	}
	
	/// <summary>
	/// Accepts only PDFOptionsInputs objects: any other type, and null, gives false before eq is
	/// reached.
	/// </summary>
	public override bool Equals( Object obj)
	{
		bool res = (obj is PDFOptionsInputs) && eq(((PDFOptionsInputs)obj));
		return res;
	}
	
	public virtual bool eq( PDFOptionsInputs obj)
	{
		// Short-circuits: null gives false and the same reference gives true. Otherwise the
		// per-field helpers run in order and stop at the first difference.
		bool res = (obj != null) && (this == obj || eqFileName(this, obj) && eqUseUserPasswd(this, obj) && eqUseOwnerPasswd(this, obj) && eqUserPasswd(this, obj) && eqUserPasswdConfirm(this, obj) && eqOwnerPasswd(this, obj) && eqOwnerPassdwConfirm(this, obj) && eqFlPrint(this, obj) && eqFlModifyCont(this, obj) && eqFlCopy(this, obj) && eqFlModifyAnnot(this, obj));
		return res;
	}
	
	private static bool eqFileName( PDFOptionsInputs o1, PDFOptionsInputs o2)
	{
		StringInput v1 = o1.getFileName();
		StringInput v2 = o2.getFileName();
		// StringInput fields are compared with StringInput.eq, where both-null counts as equal and
		// one-null as unequal, so the comparison tolerates nulls even though create forbids them.
		bool res = (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		return res;
	}
	
	private static bool eqUseUserPasswd( PDFOptionsInputs o1, PDFOptionsInputs o2)
	{
		bool b1 = o1.getUseUserPasswd();
		bool b2 = o2.getUseUserPasswd();
		bool res = (b1 == b2);
		return res;
	}
	
	private static bool eqUseOwnerPasswd( PDFOptionsInputs o1, PDFOptionsInputs o2)
	{
		bool b1 = o1.getUseOwnerPasswd();
		bool b2 = o2.getUseOwnerPasswd();
		bool res = (b1 == b2);
		return res;
	}
	
	private static bool eqUserPasswd( PDFOptionsInputs o1, PDFOptionsInputs o2)
	{
		StringInput v1 = o1.getUserPasswd();
		StringInput v2 = o2.getUserPasswd();
		bool res = (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		return res;
	}
	
	private static bool eqUserPasswdConfirm( PDFOptionsInputs o1, PDFOptionsInputs o2)
	{
		StringInput v1 = o1.getUserPasswdConfirm();
		StringInput v2 = o2.getUserPasswdConfirm();
		bool res = (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		return res;
	}
	
	private static bool eqOwnerPasswd( PDFOptionsInputs o1, PDFOptionsInputs o2)
	{
		StringInput v1 = o1.getOwnerPasswd();
		StringInput v2 = o2.getOwnerPasswd();
		bool res = (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		return res;
	}
	
	private static bool eqOwnerPassdwConfirm( PDFOptionsInputs o1, PDFOptionsInputs o2)
	{
		StringInput v1 = o1.getOwnerPassdwConfirm();
		StringInput v2 = o2.getOwnerPassdwConfirm();
		bool res = (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		return res;
	}
	
	private static bool eqFlPrint( PDFOptionsInputs o1, PDFOptionsInputs o2)
	{
		bool b1 = o1.getFlPrint();
		bool b2 = o2.getFlPrint();
		bool res = (b1 == b2);
		return res;
	}
	
	private static bool eqFlModifyCont( PDFOptionsInputs o1, PDFOptionsInputs o2)
	{
		bool b1 = o1.getFlModifyCont();
		bool b2 = o2.getFlModifyCont();
		bool res = (b1 == b2);
		return res;
	}
	
	private static bool eqFlCopy( PDFOptionsInputs o1, PDFOptionsInputs o2)
	{
		bool b1 = o1.getFlCopy();
		bool b2 = o2.getFlCopy();
		bool res = (b1 == b2);
		return res;
	}
	
	private static bool eqFlModifyAnnot( PDFOptionsInputs o1, PDFOptionsInputs o2)
	{
		bool b1 = o1.getFlModifyAnnot();
		bool b2 = o2.getFlModifyAnnot();
		bool res = (b1 == b2);
		return res;
	}
	
	public override String ToString()
	{
		// Builds a brace-delimited list of name=value pairs in field order, such as {fileName=...,
		// useUserPasswd=true, ...}, with each value appended through StringBuffer.append.
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("fileName=");
		sb.append(getFileName());
		sb.append(", ");
		sb.append("useUserPasswd=");
		sb.append(getUseUserPasswd());
		sb.append(", ");
		sb.append("useOwnerPasswd=");
		sb.append(getUseOwnerPasswd());
		sb.append(", ");
		sb.append("userPasswd=");
		sb.append(getUserPasswd());
		sb.append(", ");
		sb.append("userPasswdConfirm=");
		sb.append(getUserPasswdConfirm());
		sb.append(", ");
		sb.append("ownerPasswd=");
		sb.append(getOwnerPasswd());
		sb.append(", ");
		sb.append("ownerPassdwConfirm=");
		sb.append(getOwnerPassdwConfirm());
		sb.append(", ");
		sb.append("flPrint=");
		sb.append(getFlPrint());
		sb.append(", ");
		sb.append("flModifyCont=");
		sb.append(getFlModifyCont());
		sb.append(", ");
		sb.append("flCopy=");
		sb.append(getFlCopy());
		sb.append(", ");
		sb.append("flModifyAnnot=");
		sb.append(getFlModifyAnnot());
		sb.append("}");
		String res = sb.ToString();
		return res;
	}
	
	public override int GetHashCode()
	{
		// Returns the cached value when it is non-zero; otherwise mixes every field into TYPE_HASH
		// by XOR.
		int h = hash;
		if (h == 0) 
		{
			h = TYPE_HASH;
			// Each StringInput hash is offset by its own constant before the XOR, so two fields
			// holding equal values do not cancel each other out.
			h ^= fileName.GetHashCode() + 2059860855;
			// A boolean adds one constant when true and that constant's bitwise complement when
			// false (1406371808 against -1406371809, since ~n equals -n-1), so flipping the flag
			// flips every bit of its share.
			h ^= (useUserPasswd?1406371808:- 1406371809);
			h ^= (useOwnerPasswd?1391685754:- 1391685755);
			h ^= userPasswd.GetHashCode() + - 605722727;
			h ^= userPasswdConfirm.GetHashCode() + 856033511;
			h ^= ownerPasswd.GetHashCode() + - 853702687;
			h ^= ownerPassdwConfirm.GetHashCode() + 73441049;
			h ^= (flPrint?1096720951:- 1096720952);
			h ^= (flModifyCont?- 39328318:39328317);
			h ^= (flCopy?1697556139:- 1697556140);
			h ^= (flModifyAnnot?- 1221054730:1221054729);
			// A computed zero is replaced by TYPE_HASH, because a stored zero would make the cache
			// look empty and force a recomputation on every call.
			hash = h != 0?h:TYPE_HASH;
		}
		return hash;
	}
	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone()
	{
		// ObjectImpl.clone runs before the shallow copy, and the attribute declares
		// CloneNotSupportedException for Java callers. The copy shares the same field references
		// and keeps any cached hash, which stays valid because the fields are equal.
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
