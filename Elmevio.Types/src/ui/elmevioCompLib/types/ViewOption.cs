using System;
using com.ms.vjsharp.cor;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.elmevioCompLib.types{
	/**
		<pre>
		type ViewOption = ImmObject {
		   Variant = { none, view }
		   none = ,
		   view = { value: View }
		}
		</pre>
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ViewOption:schema.runtime.datatypes.ImmObject{
		/** Type name hash streamer */
		private const  int TYPE_HASH = 13187994;
		/// <summary>
		/// Cached hash code. 0 means not yet computed.
		/// </summary>
		private  int hash;
		/** Member variables for struct type <code>ViewOption</code>
		*/
		private readonly  int variant;
		/// <summary>
		/// Variant 0 is none and holds null. Variant 1 is view and holds a non-null View.
		/// </summary>
		private readonly  System.Object value;
		
		/** Constant member <code>none</code> variant <code>ViewOption</code>.
		*/
		private static readonly  ViewOption CONST_NONE;
		
		/** Module level initialization.
		*	Initializes module level constant value <code>CONST_NONE</code>
		*/
		static ViewOption(){
			// This is the single none instance. createNone always returns it, so every none value
			// is the same object.
			CONST_NONE = new ViewOption(0);
		}
		
		/** Constructor for struct member variant <code>none</code>
		*/
		private  ViewOption(int variant){
			
			this.hash = 0;
			
			this.variant = variant;
			value = null;
		}
		/** 
		*	Constructor for struct member variant with struct instance for variant <code>view</code>
		*/
		private  ViewOption(int variant, System.Object value){
			
			this.hash = 0;
			
			// A null value throws SchemaException here, so a view variant always carries a View.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/**
		*	Constructor method for variant <code>none</code>. Creates a new instance of
		*	ViewOption with variant <code>none</code>
		*/
		public static ViewOption createNone(){
			ViewOption tmpVar = CONST_NONE;
			return tmpVar;
		}
		
		/**
		*	Constructor method for variant <code>view</code>. Creates a new instance of
		*	ViewOption with variant <code>view</code>.
		*	Field contract check is performed before construction.
		*	Throws [schema.runtime.err.SchemaException] exception if some condition is not held.
		*/
		public static ViewOption createView(View value){
			// Passing null for value throws SchemaException from the constructor.
			ViewOption tmpVar = new ViewOption(1, value);
			return tmpVar;
		}
		
		/**
		*	Constructor method for variant <code>view</code>. Creates a new instance of
		*	ViewOption with variant <code>view</code>.
		*	Field contract check is performed before construction.
		*	Throws [schema.runtime.err.SchemaException] exception if some condition is not held.
		*/
		public static ViewOption mkView(int pageWidth, int pageHeight, int pageNo, int xGap, int yGap, int x, int y, double zoom, double dpi, elmevio.renderschema.RenderDocPages pages, elmevio.ui.framework.types.RectOption caret, elmevio.logic.intf.types.MouseCursor mouseCursor, int pagesCount, int visPages, int firstPageOffset, int firstVisPageNo, int firstVisPageOffset, elmevio.logic.intf.types.Pnt rewindOrNull){
			ViewOption tmpVar = createView(View.create(pageWidth, pageHeight, pageNo, xGap, yGap, x, y, zoom, dpi, pages, caret, mouseCursor, pagesCount, visPages, firstPageOffset, firstVisPageNo, firstVisPageOffset, rewindOrNull));
			return tmpVar;
		}
		
		public virtual bool isNone(){
			bool tmpVar = variant == 0;
			return tmpVar;
		}
		public virtual bool isView(){
			bool tmpVar = variant == 1;
			return tmpVar;
		}
		/// <summary>
		/// Throws SchemaException on a none value, so test isView first.
		/// </summary>
		public virtual elmevio.ui.elmevioCompLib.types.View asView(){
			SchemaException.ensure(isView());
			elmevio.ui.elmevioCompLib.types.View tmpVar = (elmevio.ui.elmevioCompLib.types.View) value;
			return tmpVar;
		}
		/// <summary>
		/// The constructors are only called here with variants 0 and 1. The throwing branch is
		/// reached only for some other variant value.
		/// </summary>
		public virtual void  match(){
			if(isNone())
				;
			else if(isView())
				;
			else
				throw ocean.common.Err.errM(this);
		}
		public virtual void  matchUnpack(){
			if(isNone())
				;
			else if(isView())
				asView();
			else
				throw ocean.common.Err.errM(this);
		}
		public override System.String ToString(){
			System.String tmpVar;
			if(isNone())
				tmpVar = "none";
			else if(isView())
				tmpVar = "view(" + asView() + ")";
			else
				throw SchemaException.err();
			return tmpVar;
		}
		
		/** Structural equality checking method.
		*	First checks if this is the same instance as o. If yes returns true.
		*	If not and <code>o<code> is not a null then it checks if this structure is the same 
		*	as <code>o.<code>
		*	<p>
		*	Structures are equal if variant is the same and variant values are equal.
		*/
		public virtual bool eq(ViewOption obj){
			bool tmpVar;
			if(obj == null)
				tmpVar = false;
			else if(this == obj)
				tmpVar = true;
			else if(variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value)))
				tmpVar = true;
			else
				tmpVar = false;
			return tmpVar;
		}
		/** Equals checks if the this and o are structurally equal.
		*	Validates that <code>o<code> is an instance of ViewOption.
		*	Then checks if this and o are structurally equal. Returns true if they are and false it they differ.
		*	For more detailed description see method [[eq]].
		*/
		public override bool Equals(System.Object obj){
			bool tmpVar = obj is ViewOption?this.eq((elmevio.ui.elmevioCompLib.types.ViewOption)obj):false;
			return tmpVar;
		}
		
		/** Returns the hash code for this ViewOption.
		*	The hash code is calculated as follows:
		*	A value is derived from the variant. It is XORed with the hash code
		*	of the variant value, or with TYPE_HASH if there is no value.
		*	The result is set to the hash field, or TYPE_HASH if it is zero.
		*	The next time the hash code is returned the calculate value is not
		*	re-calculated but the hash field value is returned instead.
		*/
		public override int GetHashCode(){
			if(hash == 0){
				// This starting value depends on the variant alone. None gives 0 * (0 - 79) + 1601
				// = 1601, which is XORed with TYPE_HASH. View gives 1 * (1 - 79) + 1601 = 1523,
				// which is XORed with the View's hash.
				int tmp = variant * (variant - 79) + 1601;
				if(value != null){
					System.Object vc = (System.Object) value;
					tmp ^= (!(vc is System.String)?vc.GetHashCode():com.ms.vjsharp.lang.StringImpl.hashCode(((System.String) vc)));
				}
				else
					tmp ^= TYPE_HASH;
				// A result of 0 is replaced by TYPE_HASH, because 0 marks an empty cache.
				hash = tmp != 0?tmp:TYPE_HASH;
			}
			return hash;
		}
		/** Creates a copy of this ViewOption. Called from clone().
		*/
		[JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual System.Object MemberwiseClone(){
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
