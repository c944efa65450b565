/*
 * Holds an immutable set of print options: a required job string plus six optional values for
 * device name, page range, duplex, copy count and copy sorting, where null means not given. create
 * checks that job is present and builds the instance through the private constructor. Each set
 * method returns a new instance with one value replaced and leaves the receiver unchanged. Equals
 * and eq compare all seven values with null-aware helpers. GetHashCode hashes the same seven
 * values once and caches the result in the hash field, so equal instances hash alike.
 */
using System;
namespace elmevio.ui.elmevioCompLib.types 
{
	//TYPE CONSTRUCTOR FOR PrinterSettings
	/// <generated/>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PrinterSettings : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, and the value stored instead when the mixed hash comes out as
		/// zero, so the cached value is never zero.
		/// </summary>
		private const int TYPE_HASH = 64546365;
		/// <summary>
		/// Cached hash, where zero means not yet computed; it is the only field written after
		/// construction, and only by GetHashCode.
		/// </summary>
		private int hash;

		/// <summary>
		/// Required value: create and setJob both refuse null, so every instance built through them
		/// has a non-null job, which GetHashCode relies on.
		/// </summary>
		private readonly System.String job;
		private readonly System.String deviceName;
		/// <summary>
		/// The optional values are boxed java.lang types so that null can stand for an option that
		/// was not given.
		/// </summary>
		private readonly java.lang.Long printFromPage;
		private readonly java.lang.Long printToPage;
		private readonly java.lang.Boolean duplex;
		private readonly java.lang.Long copies;
		private readonly java.lang.Boolean sortCopies;
		
		/// <summary>
		/// Private, so instances come only from create or the set methods, which keep the job
		/// check; hash starts at 0 so it is computed on first use.
		/// </summary>
		private PrinterSettings( System.String job, System.String deviceName, java.lang.Long printFromPage, java.lang.Long printToPage, java.lang.Boolean duplex, java.lang.Long copies, java.lang.Boolean sortCopies)
		{
			this.hash = 0;
			this.job = job;
			this.deviceName = deviceName;
			this.printFromPage = printFromPage;
			this.printToPage = printToPage;
			this.duplex = duplex;
			this.copies = copies;
			this.sortCopies = sortCopies;
		}

		public static elmevio.ui.elmevioCompLib.types.PrinterSettings create( System.String job, System.String deviceNameOrNull, java.lang.Long printFromPageOrNull, java.lang.Long printToPageOrNull, java.lang.Boolean duplexOrNull, java.lang.Long copiesOrNull, java.lang.Boolean sortCopiesOrNull)
		{
			// Fails through SchemaException.ensure when job is null; the other six arguments may
			// be null.
			schema.runtime.err.SchemaException.ensure(job != null);
			
			elmevio.ui.elmevioCompLib.types.PrinterSettings result = new elmevio.ui.elmevioCompLib.types.PrinterSettings(job, deviceNameOrNull, printFromPageOrNull, printToPageOrNull, duplexOrNull, copiesOrNull, sortCopiesOrNull);
			return result;
		}
		//GETTER AND SETTER METHODS FOR PrinterSettings
		
		public virtual System.String getJob()
		{
			System.String result = job;
			return result;
		}
		
		public virtual System.String tryGetDeviceName( )
		{
			System.String result = deviceName;
			return result;
		}
		
		public virtual java.lang.Long tryGetPrintFromPage( )
		{
			java.lang.Long result = printFromPage;
			return result;
		}
		
		public virtual java.lang.Long tryGetPrintToPage( )
		{
			java.lang.Long result = printToPage;
			return result;
		}
		
		public virtual java.lang.Boolean tryGetDuplex( )
		{
			java.lang.Boolean result = duplex;
			return result;
		}
		
		public virtual java.lang.Long tryGetCopies( )
		{
			java.lang.Long result = copies;
			return result;
		}
		
		public virtual java.lang.Boolean tryGetSortCopies( )
		{
			java.lang.Boolean result = sortCopies;
			return result;
		}
		
		/// <summary>
		/// Returns a copy with only job replaced; the same null check as create keeps the non-null
		/// job rule for every copy.
		/// </summary>
		public virtual elmevio.ui.elmevioCompLib.types.PrinterSettings setJob( System.String job)
		{
			schema.runtime.err.SchemaException.ensure(job != null);
			
			elmevio.ui.elmevioCompLib.types.PrinterSettings result = new elmevio.ui.elmevioCompLib.types.PrinterSettings(job, deviceName, printFromPage, printToPage, duplex, copies, sortCopies);
			return result;
		}
		
		/// <summary>
		/// Like the other optional setters, passes null through unchecked, which clears the option
		/// in the returned copy while the receiver keeps its value.
		/// </summary>
		public virtual elmevio.ui.elmevioCompLib.types.PrinterSettings setDeviceName( System.String deviceNameOrNull)
		{
			elmevio.ui.elmevioCompLib.types.PrinterSettings result = new elmevio.ui.elmevioCompLib.types.PrinterSettings(job, deviceNameOrNull, printFromPage, printToPage, duplex, copies, sortCopies);
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.PrinterSettings setPrintFromPage( java.lang.Long printFromPageOrNull)
		{
			elmevio.ui.elmevioCompLib.types.PrinterSettings result = new elmevio.ui.elmevioCompLib.types.PrinterSettings(job, deviceName, printFromPageOrNull, printToPage, duplex, copies, sortCopies);
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.PrinterSettings setPrintToPage( java.lang.Long printToPageOrNull)
		{
			elmevio.ui.elmevioCompLib.types.PrinterSettings result = new elmevio.ui.elmevioCompLib.types.PrinterSettings(job, deviceName, printFromPage, printToPageOrNull, duplex, copies, sortCopies);
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.PrinterSettings setDuplex( java.lang.Boolean duplexOrNull)
		{
			elmevio.ui.elmevioCompLib.types.PrinterSettings result = new elmevio.ui.elmevioCompLib.types.PrinterSettings(job, deviceName, printFromPage, printToPage, duplexOrNull, copies, sortCopies);
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.PrinterSettings setCopies( java.lang.Long copiesOrNull)
		{
			elmevio.ui.elmevioCompLib.types.PrinterSettings result = new elmevio.ui.elmevioCompLib.types.PrinterSettings(job, deviceName, printFromPage, printToPage, duplex, copiesOrNull, sortCopies);
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.PrinterSettings setSortCopies( java.lang.Boolean sortCopiesOrNull)
		{
			elmevio.ui.elmevioCompLib.types.PrinterSettings result = new elmevio.ui.elmevioCompLib.types.PrinterSettings(job, deviceName, printFromPage, printToPage, duplex, copies, sortCopiesOrNull);
			return result;
		}
		//EQ-METHOD FOR PrinterSettings
		
		public override bool Equals( System.Object obj)
		{
			// The type test makes null or another type unequal before the cast, so eq is only
			// reached with a PrinterSettings.
			bool result = (obj is elmevio.ui.elmevioCompLib.types.PrinterSettings) && eq((elmevio.ui.elmevioCompLib.types.PrinterSettings)obj);
			return result;
		}
		
		public virtual bool eq( elmevio.ui.elmevioCompLib.types.PrinterSettings obj)
		{
			bool result;
			
			// A null argument gives false rather than throwing, so eq can be called directly with
			// null.
			if (obj == null)
			{
				//not equal
				result = false;
			}
			else
			{
				// The reference check skips the field comparison when both sides are the same
				// instance.
				if ((object)this == (object)obj)
				{
					//equal because these two represent the same object
					result = true;
				}
				else
				{
					//check the fields
					result = eqJob(this, obj) && eqDeviceName(this, obj) && eqPrintFromPage(this, obj) && eqPrintToPage(this, obj) && eqDuplex(this, obj) && eqCopies(this, obj) && eqSortCopies(this, obj);
				}
			}
			// result is false for null, true for the same instance, and otherwise the && chain,
			// which stops at the first unequal field.
			return result;
		}
		
		/// <summary>
		/// Two nulls count as equal and null against a value as unequal; only when both are set
		/// does String.Equals compare the contents. eqDeviceName follows the same rule.
		/// </summary>
		private static bool eqJob( elmevio.ui.elmevioCompLib.types.PrinterSettings o1, elmevio.ui.elmevioCompLib.types.PrinterSettings o2)
		{
			System.String v1 = o1.getJob();
			System.String v2 = o2.getJob();
			
			if (v1 == null)
			{
				return v2 == null;
			}
			else
			{
				return v2 != null && v1.Equals(v2);
			}
		}
		
		private static bool eqDeviceName( elmevio.ui.elmevioCompLib.types.PrinterSettings o1, elmevio.ui.elmevioCompLib.types.PrinterSettings o2)
		{
			System.String v1 = o1.tryGetDeviceName();
			System.String v2 = o2.tryGetDeviceName();
			
			if (v1 == null)
			{
				return v2 == null;
			}
			else
			{
				return v2 != null && v1.Equals(v2);
			}
		}
		
		private static bool eqPrintFromPage( elmevio.ui.elmevioCompLib.types.PrinterSettings o1, elmevio.ui.elmevioCompLib.types.PrinterSettings o2)
		{
			java.lang.Long v1 = o1.tryGetPrintFromPage();
			java.lang.Long v2 = o2.tryGetPrintFromPage();
			
			// The casts to object make both null tests reference checks, so no operator on
			// java.lang.Long takes part; Equals then compares the boxed values, so two distinct
			// boxes holding 5 compare equal.
			if ((object)v1 == null)
			{
				return (object)v2 == null;
			}
			else
			{
				return (object)v2 != null && v1.Equals((object)v2);
			}
		}
		
		private static bool eqPrintToPage( elmevio.ui.elmevioCompLib.types.PrinterSettings o1, elmevio.ui.elmevioCompLib.types.PrinterSettings o2)
		{
			java.lang.Long v1 = o1.tryGetPrintToPage();
			java.lang.Long v2 = o2.tryGetPrintToPage();
			
			if ((object)v1 == null)
			{
				return (object)v2 == null;
			}
			else
			{
				return (object)v2 != null && v1.Equals((object)v2);
			}
		}
		
		/// <summary>
		/// Same null rule as the Long helpers: null matches only null, and otherwise Boolean.Equals
		/// compares the values.
		/// </summary>
		private static bool eqDuplex( elmevio.ui.elmevioCompLib.types.PrinterSettings o1, elmevio.ui.elmevioCompLib.types.PrinterSettings o2)
		{
			java.lang.Boolean v1 = o1.tryGetDuplex();
			java.lang.Boolean v2 = o2.tryGetDuplex();
			
			if ((object)v1 == null)
			{
				return (object)v2 == null;
			}
			else
			{
				return (object)v2 != null && v1.Equals((object)v2);
			}
		}
		
		private static bool eqCopies( elmevio.ui.elmevioCompLib.types.PrinterSettings o1, elmevio.ui.elmevioCompLib.types.PrinterSettings o2)
		{
			java.lang.Long v1 = o1.tryGetCopies();
			java.lang.Long v2 = o2.tryGetCopies();
			
			if ((object)v1 == null)
			{
				return (object)v2 == null;
			}
			else
			{
				return (object)v2 != null && v1.Equals((object)v2);
			}
		}
		
		private static bool eqSortCopies( elmevio.ui.elmevioCompLib.types.PrinterSettings o1, elmevio.ui.elmevioCompLib.types.PrinterSettings o2)
		{
			java.lang.Boolean v1 = o1.tryGetSortCopies();
			java.lang.Boolean v2 = o2.tryGetSortCopies();
			
			if ((object)v1 == null)
			{
				return (object)v2 == null;
			}
			else
			{
				return (object)v2 != null && v1.Equals((object)v2);
			}
		}
		//TOSTRING AND GETHASHCODE FOR PrinterSettings
		
		public override System.String ToString()
		{
			// Builds text of the form {job=..., deviceName=..., printFromPage=..., ...} in field
			// order; following java.lang.StringBuffer.append, an unset option is written as null.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("job=");
			sb.append(getJob());
			sb.append(", ");
			sb.append("deviceName=");
			sb.append(tryGetDeviceName());
			sb.append(", ");
			sb.append("printFromPage=");
			// The cast to object selects the append overload that takes an object for the boxed
			// value.
			sb.append((object)tryGetPrintFromPage());
			sb.append(", ");
			sb.append("printToPage=");
			sb.append((object)tryGetPrintToPage());
			sb.append(", ");
			sb.append("duplex=");
			sb.append((object)tryGetDuplex());
			sb.append(", ");
			sb.append("copies=");
			sb.append((object)tryGetCopies());
			sb.append(", ");
			sb.append("sortCopies=");
			sb.append((object)tryGetSortCopies());
			sb.append("}");
			
			System.String result = sb.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			// Computes only on the first call; later calls return the cached value, which stays
			// valid because every hashed field is readonly.
			if (hash == 0)
			{
				int i = TYPE_HASH;
				// Addition binds tighter than ^, so each step is i ^ (fieldHash + constant); job
				// is hashed without a null test because create and setJob keep it non-null.
				i = i ^ com.ms.vjsharp.lang.StringImpl.hashCode(job) + 1227379821;
				// An unset option contributes only its constant. For example, a null deviceName
				// XORs in -1313467567 alone.
				i = i ^ ( deviceName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(deviceName) + -1313467567 : -1313467567);
				i = i ^ ( (object)printFromPage != null ? printFromPage.GetHashCode() + 131121110 : 131121110);
				i = i ^ ( (object)printToPage != null ? printToPage.GetHashCode() + -813932185 : -813932185);
				i = i ^ ( (object)duplex != null ? duplex.GetHashCode() + 1649946896 : 1649946896);
				i = i ^ ( (object)copies != null ? copies.GetHashCode() + 1615773731 : 1615773731);
				i = i ^ ( (object)sortCopies != null ? sortCopies.GetHashCode() + 1024543585 : 1024543585);
				// If the XOR chain lands on 0, TYPE_HASH is stored instead, keeping 0 free as the
				// not-yet-computed marker.
				this.hash = i != 0 ? i : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// MemberwiseClone makes a shallow copy, so the copy shares the string and boxed values
			// and carries over any cached hash.
			System.Object result =  base.MemberwiseClone();
			return result;
		}
	}
}
