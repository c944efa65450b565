/*
 * Wraps a single file-system path that may be null, as an immutable value with equality, a text
 * form and a cached hash. Neither create nor setPath checks its argument, so readers go through
 * tryGetPath and must handle null. Equality and hashing both treat a null path as its own distinct
 * value.
 */
namespace elmevio.logic.intf.appliers
{
	using System;
	
	public class SetFilePathCmd : schema.runtime.datatypes.ImmObject
	{
		//---------------------------------------
		//	constants
		//---------------------------------------
		
		private const int TYPE_HASH = 1988246551;
		
		//---------------------------------------
		//	properties
		//---------------------------------------
		
		private int hash;
		
		private readonly FSPath path;
		
		//---------------------------------------
		//	construct
		//---------------------------------------
		
		private SetFilePathCmd(FSPath path)
		{
			this.hash = 0;
			this.path = path;
		}
		
		/// <summary>
		/// Accepts null, unlike the factories of the other commands here. setPath builds its result
		/// the same way, because the path is the only field.
		/// </summary>
		public static SetFilePathCmd create(FSPath pathOrNull)
		{
			SetFilePathCmd obj = new SetFilePathCmd(pathOrNull);
			return obj;
		}
		
		/// <summary>
		/// Get field path meaning that it may be null.
		/// </summary>
		public virtual FSPath tryGetPath()
		{
			// May return null whenever the command was created or set with a null path.
			FSPath retValue = this.path;
			return retValue;
		}
		
		/// <summary>
		/// Set field path meaning that it may be null.
		/// </summary>
		public virtual SetFilePathCmd setPath(FSPath pathOrNull)
		{
			SetFilePathCmd obj = new SetFilePathCmd(pathOrNull);
			return obj;
		}
		
		//---------------------------------------
		//	utility methods
		//---------------------------------------

		public override bool Equals(System.Object obj)
		{
			bool retValue = (obj is SetFilePathCmd) && this.eq((SetFilePathCmd)obj);
			return retValue;
		}
		
		public virtual bool eq(SetFilePathCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				bool retValue = 
					eqPath(this, obj);
				return retValue;
			}
		}
		
		private static bool eqPath(SetFilePathCmd o1, SetFilePathCmd o2)
		{
			FSPath f1 = o1.tryGetPath();
			FSPath f2 = o2.tryGetPath();
			
			// Two null paths are equal, and a null path never equals a set one. Otherwise the
			// path's own eq decides.
			bool retValue = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
			return retValue;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append((System.String)("{"));
			
			sb.Append((System.String)("path"));
			sb.Append((System.String)("="));
			sb.Append((System.Object)(this.tryGetPath()) ?? "null");
			
			sb.Append((System.String)("}"));
			System.String retValue = sb.ToString();
			return retValue;
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				
				// A null path contributes the constant alone and never touches a path object. For
				// example, create(null) hashes to TYPE_HASH XOR -605765259.
				hash ^= this.path != null ? this.path.GetHashCode() + -605765259 : -605765259;
				
				// Replaces a zero result so that zero can keep meaning "not computed yet".
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
