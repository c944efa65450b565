/*
 * Wraps a hint array, keeping only its Java hints in a JavaHints collection that is built once at
 * construction, and answers queries about them. Flag queries create a fresh hint and test whether
 * find locates it. Type and dictionary queries scan for the first hint of that kind.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.types;

namespace schema.runtime.helpers
{
	public class JavaHintsExt
	{
		[JavaFlags(25)]
		public static JavaHintsExt create(HintArray hints)
		{
			JavaHintsExt javaHintsExt = new JavaHintsExt(hints);
			return javaHintsExt;
		}

		private JavaHintsExt(HintArray allHints)
		{
			// add returns the collection to keep, so the result is reassigned each time. Non-Java
			// hints are dropped.
			JavaHints javaHints = JavaHints.EMPTY;
			for (int i = 0; i < allHints.size(); i++)
			{
				if (allHints.get(i).isJava())
				{
					javaHints = javaHints.add(allHints.get(i).asJava());
				}
			}
			this.hints = javaHints;
		}

		private bool isInside(JavaHint hint)
		{
			bool result;
			// find returns -1 when the hint is absent.
			if (this.hints.find(hint) == -1)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		[JavaFlags(17)]
		public PrimitiveTypeHint tryGetType()
		{
			// Returns the first type hint found, or null when there is none.
			for (int i = 0; i < this.hints.size(); i++)
			{
				if (this.hints.get(i).isType())
				{
					PrimitiveTypeHint result = this.hints.get(i).asType();
					return result;
				}
			}
            return null;
		}

		[JavaFlags(17)]
		public bool isGenerateMeta()
		{
			bool result = this.isInside(JavaHint.createGenerateMeta());
			return result;
		}

		[JavaFlags(17)]
		public bool isMM()
		{
            bool result = this.isInside(JavaHint.createModelManipulator());
            return result;
		}

		[JavaFlags(17)]
		public bool isList()
		{
			bool result = this.isInside(JavaHint.createList());
			return result;
		}

		[JavaFlags(17)]
		public bool isDict()
		{
			// True as soon as any dictionary hint is found. tryGetDictKey returns the key of that
			// same first dictionary hint, or null when there is none.
			for (int i = 0; i < this.hints.size(); i++)
			{
				if (this.hints.get(i).isDictionary())
				{
					bool result = true;
					return result;
				}
			}
			bool result2 = false;
			return result2;
		}

		[JavaFlags(17)]
		public DictKey tryGetDictKey()
		{
			for (int i = 0; i < this.hints.size(); i++)
			{
				if (this.hints.get(i).isDictionary())
				{
					DictKey result = this.hints.get(i).asDictionary();
					return result;
				}
			}
			DictKey result2 = null;
			return result2;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			Object result = base.MemberwiseClone();
			return result;
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			string result = ObjectImpl.jloToString(this);
			return result;
		}

		private readonly JavaHints hints;
	}
}
