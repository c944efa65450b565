/*
 * Pairs a directory string with a file name string as an immutable value. create and the two
 * setters reject null, and the setters return a new instance. Equality compares both strings, and
 * the hash is computed once and then cached.
 */
using System;

namespace elmevio.ui.compLib.types{

public class  DirWithFName : schema.runtime.datatypes.ImmObject
{
	private static readonly int TYPE_HASH = -1843858178;

  /// <summary>
  /// Hash cache, where zero means not yet computed.
  /// </summary>
  private int hash = 0;
	private readonly String   dir;
	private readonly String   fname;
	private DirWithFName(String dir,String fname)	{
		this.hash=0;
		this.dir=dir;
		this.fname=fname;
	}
	public static DirWithFName create(String dir,String fname)	{
		global::schema.runtime.err.SchemaException.ensure((dir!=null));
		global::schema.runtime.err.SchemaException.ensure((fname!=null));
		DirWithFName result = new DirWithFName(dir,fname);
		return result;
	}
	public virtual String  getDir()	{
		String result= this.dir;
		return result;
	}
	public virtual String  getFname()	{
		String result= this.fname;
		return result;
	}
	/// <summary>
	/// Returns a copy with only the directory replaced. The current instance keeps its value, and
	/// the new one starts with an empty hash cache.
	/// </summary>
	public virtual DirWithFName  setDir(String dir)	{
		global::schema.runtime.err.SchemaException.ensure((dir!=null));
		DirWithFName result = new DirWithFName(dir,this.fname);
		return result;
	}
	public virtual DirWithFName  setFname(String fname)	{
		global::schema.runtime.err.SchemaException.ensure((fname!=null));
		DirWithFName result = new DirWithFName(this.dir,fname);
		return result;
	}
	public override bool Equals(object obj)	{
		bool result= obj is  DirWithFName && eq( (DirWithFName) obj);
		return result;
	}
	/// <summary>
	/// Compares the directory first and checks the file name only when the directories match.
	/// </summary>
	public virtual bool eq(DirWithFName obj)	{
		bool result;
		if ( obj ==null )
			result = false;
		else if ( this == obj )
			result = true;
		else
			result = DirWithFName.eqDir(this,obj) && DirWithFName.eqFname(this,obj);
		return result;
	}
	private static bool eqDir(DirWithFName o1,DirWithFName o2)	{
		String v1 = o1.getDir();
		String v2 = o2.getDir();
		// string.Equals here is ordinal and case-sensitive, so "Dir" and "dir" differ.
		bool result= v1 ==null?v2 ==null: v2 !=null && v1.Equals(v2);
		return result;
	}
	private static bool eqFname(DirWithFName o1,DirWithFName o2)	{
		String v1 = o1.getFname();
		String v2 = o2.getFname();
		bool result= v1 ==null?v2 ==null: v2 !=null && v1.Equals(v2);
		return result;
	}
	/// <summary>
	/// For dir "a" and fname "b.txt" this yields "{dir=a, fname=b.txt}"; the two parts are not
	/// joined into a path.
	/// </summary>
	public override String ToString()	{
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("dir=");
		sb.append(this.getDir());
		sb.append(", ");
		sb.append("fname=");
		sb.append(this.getFname());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode()	{
		if ( this.hash== 0 )		{
			int __h = TYPE_HASH;
			// Each string's hash plus its own constant is XORed into the seed. The null checks in
			// create and the setters mean neither string is null here.
			__h^= com.ms.vjsharp.lang.StringImpl.hashCode(this.dir) + 1227373885;
			__h^= com.ms.vjsharp.lang.StringImpl.hashCode(this.fname) + -1607719775;
			// Zero is replaced by the seed so that the cache test above does not mistake a
			// computed hash for an empty cache.
			this.hash= __h != 0 ? __h : TYPE_HASH;
		};
		int result= this.hash;
		return result;
	}
	public new virtual Object MemberwiseClone()	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}//end of class DirWithFName


} //end of namespace elmevio.ui.compLib.types
