using System;
using oracle.jdbc.dbaccess;
namespace oracle.sql
{
	/// <summary>
	/// Holds a type name split into schema and simple parts, plus the joined "schema.simple" form.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class //is not interface
		SQLName : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(8)]
		// Value lost; no caller determines it.
		public static bool DEBUG;
		[com.ms.vjsharp.cor.JavaFlags(8)]
		public static bool s_parseAllFormat;
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const long serialVersionUID = 2266340348729491526L;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public string name;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public string schema;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public string simple;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public int version;
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public bool synonym;

		[com.ms.vjsharp.cor.JavaFlags(4)]
		public SQLName()
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public SQLName(string param0, oracle.jdbc.OracleConnection param1)
		{
			// An unqualified name takes the connection's user name as its schema.
			this.init(param0, param1);
			this.version = 2;
			this.synonym = false;
		}

		[com.ms.vjsharp.cor.JavaFlags(4)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public SQLName(string param0, string param1, oracle.jdbc.OracleConnection param2)
		{
			// Neither part is checked, so a null schema yields the text "null" in name.
			this.schema = param0;
			this.simple = param1;
			java.lang.StringBuffer s = new java.lang.StringBuffer(
				com.ms.vjsharp.lang.StringImpl.valueOf((object)this.schema));
			this.name = s.append(".").append(this.simple).ToString();
			this.version = 2;
			this.synonym = false;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		private void init(string param0, oracle.jdbc.OracleConnection param1)
		{
			string[] qualifier = new string[1];
			string[] objName = new string[1];
			if (SQLName.parse(param0, qualifier, objName))
			{
				this.schema = qualifier[0];
				this.simple = objName[0];
			}
			else 
			{
				this.schema = param1.getUserName();
				this.simple = objName[0];
			}
			java.lang.StringBuffer s = new java.lang.StringBuffer(
				com.ms.vjsharp.lang.StringImpl.valueOf((object)this.schema));
			this.name = s.append(".").append(this.simple).ToString();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getName()
		{
			return this.name;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getSchema()
		{
			return this.schema;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getSimpleName()
		{
			return this.simple;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getVersion()
		{
			return this.version;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool parse(string param0, string[] param1, string[] param2)
		{
			if (param0 == null)
			{
				return false;
			}
			if (param1 == null || (uint) param1.Length < 1u || param2 == null || (uint) param2.Length < 1u)
			{
				DBError.throwSqlException(68, null);
			}
			// Without double-quote handling, the name is split at the first dot, so "A.B.C" gives
			// schema "A" and simple name "B.C".
			if (!SQLName.s_parseAllFormat)
			{
				int s = com.ms.vjsharp.lang.StringImpl.indexOf(param0, ".");
				if (s < 0)
				{
					param2[0] = param0;
					return false;
				}
				param1[0] = com.ms.vjsharp.lang.StringImpl.substring(param0, 0, s);
				param2[0] = com.ms.vjsharp.lang.StringImpl.substring(param0, s + 1);
				return true;
			}
			else
			{
				int l = com.ms.vjsharp.lang.StringImpl.length(param0);
				int n1 = com.ms.vjsharp.lang.StringImpl.indexOf(param0, "\"");
				int n2 = com.ms.vjsharp.lang.StringImpl.indexOf(param0, "\"", n1 + 1);
				int s = -1;
				if (n1 < 0)
				{
					s = com.ms.vjsharp.lang.StringImpl.indexOf(param0, ".");
					if (s < 0)
					{
						param2[0] = param0;
						return false;
					}
					else
					{
						param1[0] = com.ms.vjsharp.lang.StringImpl.substring(param0, 0, s);
						param2[0] = com.ms.vjsharp.lang.StringImpl.substring(param0, s + 1);
						return true;
					}
				}
				else if (n1 == 0)
				{
					// A fully quoted name such as "\"X.Y\"" is one simple name, X.Y, with no
					// schema.
					if (n2 == l - 1)
					{
						param2[0] = com.ms.vjsharp.lang.StringImpl.substring(param0, n1 + 1, n2);
						return false;
					}
					else
					{
						// For "\"S\".T" the schema is S and the simple name is T; for
						// "\"S\".\"T\"" the quotes around T are removed as well.
						s = com.ms.vjsharp.lang.StringImpl.indexOf(param0, ".", n2);
						param1[0] = com.ms.vjsharp.lang.StringImpl.substring(param0, n1 + 1, n2);
						n1 = com.ms.vjsharp.lang.StringImpl.indexOf(param0, "\"", s);
						n2 = com.ms.vjsharp.lang.StringImpl.indexOf(param0, "\"", n1 + 1);
						if (n1 < 0)
						{
							param2[0] = com.ms.vjsharp.lang.StringImpl.substring(param0, s + 1);
							return true;
						}
						else
						{
							param2[0] = com.ms.vjsharp.lang.StringImpl.substring(param0, n1 + 1, n2);
							return true;
						}
					}
				}
				else
				{
                    // A quote later in the string is taken to enclose the simple name, and the
                    // text before the first dot becomes the schema.
                    s = com.ms.vjsharp.lang.StringImpl.indexOf(param0, ".");
					param1[0] = com.ms.vjsharp.lang.StringImpl.substring(param0, 0, s);
					param2[0] = com.ms.vjsharp.lang.StringImpl.substring(param0, n1 + 1, n2);
  					return true;
				}
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void setHandleDoubleQuote(bool param0)
		{
			SQLName.s_parseAllFormat = param0;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool getHandleDoubleQuote()
		{
			return SQLName.s_parseAllFormat;
		}

		/*
Method for serialization
*/
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(java.io.ObjectOutputStream param0)
		{
			// The field order here must match readObject exactly; writeUTF cannot take a null
			// field.
			param0.writeUTF(this.name);
			param0.writeUTF(this.schema);
			param0.writeUTF(this.simple);
			param0.writeInt(this.version);
			param0.writeBoolean(this.synonym);
		}
/*
Method for deserialization
*/
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(java.io.ObjectInputStream param0)
		{
			this.name = param0.readUTF();
			this.schema = param0.readUTF();
			this.simple = param0.readUTF();
			this.version = param0.readInt();
			this.synonym = param0.readBoolean();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227072)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		/// <summary>
		/// Creates and returns a copy of this object.  The precise meaning
		/// of "copy" may depend on the class of the object. The general
		/// intent is that, for any object <tt>x</tt>, the expression:
		/// 
		/// <blockquote>
		/// <pre>
		/// x.clone() != x</pre></blockquote>
		/// 
		/// will be true, and that the expression:
		/// 
		/// <blockquote>
		/// <pre>
		/// x.clone().getClass() == x.getClass()</pre></blockquote>
		/// 
		/// will be <tt>true</tt>, but these are not absolute requirements.
		/// While it is typically the case that:
		/// 
		/// <blockquote>
		/// <pre>
		/// x.clone().equals(x)</pre></blockquote>
		/// 
		/// will be <tt>true</tt>, this is not an absolute requirement.
		/// <p>
		/// 
		/// By convention, the returned object should be obtained by calling
		/// by <tt>super.clone</tt>.  If a class and all of its superclasses (except
		/// <tt>Object</tt>) obey this convention, it will be the case that
		/// <tt>x.clone().getClass() == x.getClass()</tt>.
		/// <p>
		/// 
		/// By convention, the object returned by this method should be independent
		/// of this object (which is being cloned).  To accomplish this independence,
		/// it may be necessary to modify one or more fields of the object returned
		/// by <tt>super.clone</tt> before returning it.  Typically, this means
		/// copying any mutable objects that comprise the internal "deep structure"
		/// of the object being cloned and replacing the references to these
		/// objects with references to the copies.  If a class contains only
		/// primitive fields or references to immutable objects, it is usually
		/// the case that no fields in the object returned by <tt>super.clone</tt>
		/// need to be modified.
		/// <p>
		/// 
		/// The method <tt>clone</tt> for class <tt>Object</tt> performs a 
		/// specific cloning operation. First, if the class of this object does
		/// not implement the interface <tt>Cloneable</tt>, then a 
		/// <tt>CloneNotSupportedException</tt> is thrown. Note that all arrays
		/// are considered to implement the interface <tt>Cloneable</tt>.
		/// Otherwise, this method creates a new instance of the class of this
		/// object and initializes all its fields with exactly the contents of
		/// the corresponding fields of this object, as if by assignment; the
		/// contents of the fields are not themselves cloned. Thus, this method
		/// performs a "shallow copy" of this object, not a "deep copy" operation.
		/// <p>
		/// 
		/// The class <tt>Object</tt> does not itself implement the interface
		/// <tt>Cloneable</tt>, so calling the <tt>clone</tt> method on an object
		/// whose class is <tt>Object</tt> will result in throwing an
		/// exception at run time.
		/// </summary>
		/// <returns>     a clone of this instance.</returns>
		/// <exception cref=""> CloneNotSupportedException  if the object's class does not
		/// support the <code>Cloneable</code> interface. Subclasses
		/// that override the <code>clone</code> method can also
		/// throw this exception to indicate that an instance cannot
		/// be cloned.	
		/// </exception>
		/// <seealso cref=""> java.lang.Cloneable
		/// </seealso>
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Called for its Cloneable check, so it throws CloneNotSupportedException before the
			// shallow copy is made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);

			return base.MemberwiseClone();
		}
	}
}
// EOF
