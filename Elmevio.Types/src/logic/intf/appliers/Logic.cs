namespace elmevio.logic.intf.appliers{
	/// <summary>
	/// *!
	/// @class elmevio.logic.intf.appliers.Logic
	/// @brief TYPE                 : Immutable.
	/// DESCRIPTION                 : Logica e Gestione Stato
	/// Di 1(uno!) Finestra.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Logic : schema.runtime.datatypes.ImmObject
	{
		//-- Hash code --

		//type hash code
		private const int TYPE_HASH = 73596734;
		//cached hash code
		private int hash;
		
		
		//-- Attributes --
		private readonly LogicState state;
		/// <summary>
		/// All state fields are readonly and set once in the constructor. Changing a value means
		/// building a new Logic, and the referenced objects are shared between the old and new
		/// instance. A new field must be added to the constructor, create, every setter, eq,
		/// ToString and GetHashCode. Otherwise equality and hashing stop matching.
		/// </summary>
		private readonly elmevio.logic.intf.types.AutoScroll autoScrool;
		private readonly elmevio.logic.intf.types.MouseCursor mouseCursor;
		private readonly elmevio.logic.intf.types.ELOptions options;
		private readonly elmevio.reportschema.document.ReportSchema rs;
		private readonly elmevio.logic.intf.types.ExprInfoOption expr;
		private readonly elmevio.reportschema.document.ContentModifierDataArrays selections;
		private readonly elmevio.reportschema.document.RSContentLinksPath links;
		private readonly elmevio.odl.intf.types.query.EntityStack entityStack;
		private readonly bool isLayoutDirty;
		private readonly bool isSelection;
		private readonly elmevio.reportschema.selAndPtrs.RSChartElemPtr chartSelection;
		
		//private constructor
		private Logic(LogicState state, elmevio.logic.intf.types.AutoScroll autoScrool, elmevio.logic.intf.types.MouseCursor mouseCursor, elmevio.logic.intf.types.ELOptions options, elmevio.reportschema.document.ReportSchema rs, elmevio.logic.intf.types.ExprInfoOption expr, elmevio.reportschema.document.ContentModifierDataArrays selections, elmevio.reportschema.document.RSContentLinksPath links, elmevio.odl.intf.types.query.EntityStack entityStack, bool isLayoutDirty, bool isSelection, elmevio.reportschema.selAndPtrs.RSChartElemPtr chartSelection)
		{
			//init hash code
			this.hash = 0;
			
			//init atttributes
			this.state = state;
			this.autoScrool = autoScrool;
			this.mouseCursor = mouseCursor;
			this.options = options;
			this.rs = rs;
			this.expr = expr;
			this.selections = selections;
			this.links = links;
			this.entityStack = entityStack;
			this.isLayoutDirty = isLayoutDirty;
			this.isSelection = isSelection;
			this.chartSelection = chartSelection;
		}
		
		/// <summary>
		/// *!
		/// @brief Crea una nuova istanza di Logic.
		/// </summary>
		/// <param name="state">the state attribute.</param>
		/// <param name="autoScrool">the autoScrool attribute.</param>
		/// <param name="mouseCursor">the mouseCursor attribute.</param>
		/// <param name="options">the options attribute.</param>
		/// <param name="rs">the rs attribute.</param>
		/// <param name="expr">the expr attribute.</param>
		/// <param name="selections">the selections attribute.</param>
		/// <param name="links">the links attribute.</param>
		/// <param name="entityStack">the entityStack attribute.</param>
		/// <param name="isLayoutDirty">the isLayoutDirty attribute.</param>
		/// <param name="isSelection">the isSelection attribute.</param>
		/// <param name="chartSelection">the chartSelection attribute.</param>
		/// <returns>the new instance.</returns>
		public static Logic create(LogicState state, elmevio.logic.intf.types.AutoScroll autoScrool, elmevio.logic.intf.types.MouseCursor mouseCursor, elmevio.logic.intf.types.ELOptions options, elmevio.reportschema.document.ReportSchema rs, elmevio.logic.intf.types.ExprInfoOption expr, elmevio.reportschema.document.ContentModifierDataArrays selections, elmevio.reportschema.document.RSContentLinksPath links, elmevio.odl.intf.types.query.EntityStack entityStack, bool isLayoutDirty, bool isSelection, elmevio.reportschema.selAndPtrs.RSChartElemPtr chartSelection)
		{		
			// create and each setter guard the same non-null rule for reference fields. This rule
			// is what lets GetHashCode dereference fields without checks.
			schema.runtime.err.SchemaException.ensure(state != null);
			schema.runtime.err.SchemaException.ensure(autoScrool != null);
			schema.runtime.err.SchemaException.ensure(mouseCursor != null);
			schema.runtime.err.SchemaException.ensure(options != null);
			schema.runtime.err.SchemaException.ensure(rs != null);
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(selections != null);
			schema.runtime.err.SchemaException.ensure(links != null);
			schema.runtime.err.SchemaException.ensure(entityStack != null);
			// The two bool parameters cannot be null, so these checks always pass. They keep one
			// precondition per parameter, in parameter order.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(chartSelection != null);
				
			// The hash field starts at 0 in the constructor, so every new instance computes its
			// own hash and never inherits one from the instance it was derived from.
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// *!
		/// @brief Ritorna il valore dell'attributo state.
		/// 
		/// @return state l'attributo richiesto.
		/// </summary>
		/// <returns>the state attribute.</returns>
		public virtual LogicState getState()
		{
			return state;
		}
		
		/// <summary>
		/// *!
		/// @brief Ritorna il valore dell'attributo autoScrool.
		/// 
		/// @return autoScrool l'attributo richiesto.
		/// </summary>
		/// <returns>the autoScrool attribute.</returns>
		public virtual elmevio.logic.intf.types.AutoScroll getAutoScrool()
		{
			return autoScrool;
		}
		
		/// <summary>
		/// *!
		/// @brief Ritorna il valore dell'attributo mouseCursor.
		/// 
		/// @return mouseCursor l'attributo richiesto.
		/// </summary>
		/// <returns>the mouseCursor attribute.</returns>
		public virtual elmevio.logic.intf.types.MouseCursor getMouseCursor()
		{
			return mouseCursor;
		}
		
		/// <summary>
		/// *!
		/// @brief Ritorna il valore dell'attributo options.
		/// 
		/// @return options l'attributo richiesto.
		/// </summary>
		/// <returns>the options attribute.</returns>
		public virtual elmevio.logic.intf.types.ELOptions getOptions()
		{
			return options;
		}
		
		/// <summary>
		/// *!
		/// @brief Ritorna il valore dell'attributo rs.
		/// 
		/// @return rs l'attributo richiesto.
		/// </summary>
		/// <returns>the rs attribute.</returns>
		public virtual elmevio.reportschema.document.ReportSchema getRs()
		{
			return rs;
		}
		
		/// <summary>
		/// *!
		/// @brief Ritorna il valore dell'attributo expr.
		/// 
		/// @return expr l'attributo richiesto.
		/// </summary>
		/// <returns>the expr attribute.</returns>
		public virtual elmevio.logic.intf.types.ExprInfoOption getExpr()
		{
			return expr;
		}
		
		/// <summary>
		/// *!
		/// @brief Ritorna il valore dell'attributo selections.
		/// 
		/// @return selections l'attributo richiesto.
		/// </summary>
		/// <returns>the selections attribute.</returns>
		public virtual elmevio.reportschema.document.ContentModifierDataArrays getSelections()
		{
			return selections;
		}
		
		/// <summary>
		/// *!
		/// @brief Ritorna il valore dell'attributo links.
		/// 
		/// @return links l'attributo richiesto.
		/// </summary>
		/// <returns>the links attribute.</returns>
		public virtual elmevio.reportschema.document.RSContentLinksPath getLinks()
		{
			return links;
		}
		
		/// <summary>
		/// *!
		/// @brief Ritorna il valore dell'attributo entityStack.
		/// 
		/// @return entityStack l'attributo richiesto.
		/// </summary>
		/// <returns>the entityStack attribute.</returns>
		public virtual elmevio.odl.intf.types.query.EntityStack getEntityStack()
		{
			return entityStack;
		}
		
		/// <summary>
		/// *!
		/// @brief Ritorna il valore dell'attributo isLayoutDirty.
		/// 
		/// @return isLayoutDirty l'attributo richiesto.
		/// </summary>
		/// <returns>the isLayoutDirty attribute.</returns>
		public virtual bool getIsLayoutDirty()
		{
			return isLayoutDirty;
		}
		
		/// <summary>
		/// *!
		/// @brief Ritorna il valore dell'attributo isSelection.
		/// 
		/// @return isSelection l'attributo richiesto.
		/// </summary>
		/// <returns>the isSelection attribute.</returns>
		public virtual bool getIsSelection()
		{
			return isSelection;
		}
		
		/// <summary>
		/// *!
		/// @brief Ritorna il valore dell'attributo chartSelection.
		/// 
		/// @return chartSelection l'attributo richiesto.
		/// </summary>
		/// <returns>the chartSelection attribute.</returns>
		public virtual elmevio.reportschema.selAndPtrs.RSChartElemPtr getChartSelection()
		{
			return chartSelection;
		}
		
		/// <summary>
		/// @brief Ritorna una nuova istanza di Logic
		/// con lo stato modificato. 
		///  
		/// @param state l'attributo da inizializzare.
		/// @return la nuova istanza modificata.
		/// </summary>
		/// <param name="state">the state attribute.</param>
		/// <returns>the new instance.</returns>
		public virtual Logic setState(LogicState state)
		{
			//preconditions
			schema.runtime.err.SchemaException.ensure(state != null);
			
			// Every setter copies all other fields unchanged and replaces only its own argument.
			// The receiver is never modified, so holders of the old instance still see the old
			// state.
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// @brief Ritorna una nuova istanza di Logic
		/// con lo stato modificato. 
		///  
		/// @param autoScrool l'attributo da inizializzare.
		/// @return la nuova istanza modificata.
		/// </summary>
		/// <param name="autoScrool">the autoScrool attribute.</param>
		/// <returns>the new instance.</returns>
		public virtual Logic setAutoScrool(elmevio.logic.intf.types.AutoScroll autoScrool)
		{
			//preconditions
			schema.runtime.err.SchemaException.ensure(autoScrool != null);
			
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// @brief Ritorna una nuova istanza di Logic
		/// con lo stato modificato. 
		///  
		/// @param mouseCursor l'attributo da inizializzare.
		/// @return la nuova istanza modificata.
		/// </summary>
		/// <param name="mouseCursor">the mouseCursor attribute.</param>
		/// <returns>the new instance.</returns>
		public virtual Logic setMouseCursor(elmevio.logic.intf.types.MouseCursor mouseCursor)
		{
			//preconditions
			schema.runtime.err.SchemaException.ensure(mouseCursor != null);
			
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// @brief Ritorna una nuova istanza di Logic
		/// con lo stato modificato. 
		///  
		/// @param options l'attributo da inizializzare.
		/// @return la nuova istanza modificata.
		/// </summary>
		/// <param name="options">the options attribute.</param>
		/// <returns>the new instance.</returns>
		public virtual Logic setOptions(elmevio.logic.intf.types.ELOptions options)
		{
			//preconditions
			schema.runtime.err.SchemaException.ensure(options != null);
			
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// @brief Ritorna una nuova istanza di Logic
		/// con lo stato modificato. 
		///  
		/// @param rs l'attributo da inizializzare.
		/// @return la nuova istanza modificata.
		/// </summary>
		/// <param name="rs">the rs attribute.</param>
		/// <returns>the new instance.</returns>
		public virtual Logic setRs(elmevio.reportschema.document.ReportSchema rs)
		{
			//preconditions
			schema.runtime.err.SchemaException.ensure(rs != null);
			
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// @brief Ritorna una nuova istanza di Logic
		/// con lo stato modificato. 
		///  
		/// @param expr l'attributo da inizializzare.
		/// @return la nuova istanza modificata.
		/// </summary>
		/// <param name="expr">the expr attribute.</param>
		/// <returns>the new instance.</returns>
		public virtual Logic setExpr(elmevio.logic.intf.types.ExprInfoOption expr)
		{
			//preconditions
			schema.runtime.err.SchemaException.ensure(expr != null);
			
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// @brief Ritorna una nuova istanza di Logic
		/// con lo stato modificato. 
		///  
		/// @param selections l'attributo da inizializzare.
		/// @return la nuova istanza modificata.
		/// </summary>
		/// <param name="selections">the selections attribute.</param>
		/// <returns>the new instance.</returns>
		public virtual Logic setSelections(elmevio.reportschema.document.ContentModifierDataArrays selections)
		{
			//preconditions
			schema.runtime.err.SchemaException.ensure(selections != null);
			
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// @brief Ritorna una nuova istanza di Logic
		/// con lo stato modificato. 
		///  
		/// @param links l'attributo da inizializzare.
		/// @return la nuova istanza modificata.
		/// </summary>
		/// <param name="links">the links attribute.</param>
		/// <returns>the new instance.</returns>
		public virtual Logic setLinks(elmevio.reportschema.document.RSContentLinksPath links)
		{
			//preconditions
			schema.runtime.err.SchemaException.ensure(links != null);
			
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// @brief Ritorna una nuova istanza di Logic
		/// con lo stato modificato. 
		///  
		/// @param entityStack l'attributo da inizializzare.
		/// @return la nuova istanza modificata.
		/// </summary>
		/// <param name="entityStack">the entityStack attribute.</param>
		/// <returns>the new instance.</returns>
		public virtual Logic setEntityStack(elmevio.odl.intf.types.query.EntityStack entityStack)
		{
			//preconditions
			schema.runtime.err.SchemaException.ensure(entityStack != null);
			
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// @brief Ritorna una nuova istanza di Logic
		/// con lo stato modificato. 
		///  
		/// @param isLayoutDirty l'attributo da inizializzare.
		/// @return la nuova istanza modificata.
		/// </summary>
		/// <param name="isLayoutDirty">the isLayoutDirty attribute.</param>
		/// <returns>the new instance.</returns>
		public virtual Logic setIsLayoutDirty(bool isLayoutDirty)
		{
			//preconditions
			
			schema.runtime.err.SchemaException.ensure(true);
			// The bool setters have no real precondition. The ensure(true) only keeps the shape of
			// the other setters.
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// @brief Ritorna una nuova istanza di Logic
		/// con lo stato modificato. 
		///  
		/// @param isSelection l'attributo da inizializzare.
		/// @return la nuova istanza modificata.
		/// </summary>
		/// <param name="isSelection">the isSelection attribute.</param>
		/// <returns>the new instance.</returns>
		public virtual Logic setIsSelection(bool isSelection)
		{
			//preconditions
			
			schema.runtime.err.SchemaException.ensure(true);
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// @brief Ritorna una nuova istanza di Logic
		/// con lo stato modificato. 
		///  
		/// @param chartSelection l'attributo da inizializzare.
		/// @return la nuova istanza modificata.
		/// </summary>
		/// <param name="chartSelection">the chartSelection attribute.</param>
		/// <returns>the new instance.</returns>
		public virtual Logic setChartSelection(elmevio.reportschema.selAndPtrs.RSChartElemPtr chartSelection)
		{
			//preconditions
				schema.runtime.err.SchemaException.ensure(chartSelection != null);
			
			return (new Logic(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
		}
		
		/// <summary>
		/// Delegates to eq only for Logic instances, so comparing with null or another type returns
		/// false. Equals and GetHashCode use the same twelve fields, which keeps equal objects with
		/// equal hashes.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((obj is Logic) && eq((Logic) obj));
		}
			
		/// <summary>
		/// Compares field by field with the type's own eq methods rather than Equals. The
		/// &amp;&amp; chain stops at the first differing field, so cheaper comparisons placed
		/// earlier can short-circuit the rest.
		/// </summary>
		public virtual bool eq(Logic obj)
		{
			bool result;
				
			// A null argument returns false instead of throwing. The reference check then skips
			// the field comparisons when both sides are the same instance.
			if (obj == null)
				result = false;
			else if (this == obj)
				result = true;
			else 
				result = eqState(this, obj) && eqAutoScrool(this, obj) && eqMouseCursor(this, obj) && eqOptions(this, obj) && eqRs(this, obj) && eqExpr(this, obj) && eqSelections(this, obj) && eqLinks(this, obj) && eqEntityStack(this, obj) && eqIsLayoutDirty(this, obj) && eqIsSelection(this, obj) && eqChartSelection(this, obj);
			
			return result;
		}
			
		private static bool eqState(Logic o1, Logic o2)
		{
			LogicState v1 = o1.getState();
			LogicState v2 = o2.getState();
				
			// The null branch can only matter for a Logic built without the create checks. Through
			// create and the setters both values are non-null, so v1.eq(v2) decides.
			return ((v1 == null) ? v2 == null : v1.eq(v2));
		}
			
		private static bool eqAutoScrool(Logic o1, Logic o2)
		{
			elmevio.logic.intf.types.AutoScroll v1 = o1.getAutoScrool();
			elmevio.logic.intf.types.AutoScroll v2 = o2.getAutoScrool();
				
			return ((v1 == null) ? v2 == null : v1.eq(v2));
		}
			
		private static bool eqMouseCursor(Logic o1, Logic o2)
		{
			elmevio.logic.intf.types.MouseCursor v1 = o1.getMouseCursor();
			elmevio.logic.intf.types.MouseCursor v2 = o2.getMouseCursor();
				
			return ((v1 == null) ? v2 == null : v1.eq(v2));
		}
			
		private static bool eqOptions(Logic o1, Logic o2)
		{
			elmevio.logic.intf.types.ELOptions v1 = o1.getOptions();
			elmevio.logic.intf.types.ELOptions v2 = o2.getOptions();
				
			return ((v1 == null) ? v2 == null : v1.eq(v2));
		}
			
		private static bool eqRs(Logic o1, Logic o2)
		{
			elmevio.reportschema.document.ReportSchema v1 = o1.getRs();
			elmevio.reportschema.document.ReportSchema v2 = o2.getRs();
				
			return ((v1 == null) ? v2 == null : v1.eq(v2));
		}
			
		private static bool eqExpr(Logic o1, Logic o2)
		{
			elmevio.logic.intf.types.ExprInfoOption v1 = o1.getExpr();
			elmevio.logic.intf.types.ExprInfoOption v2 = o2.getExpr();
				
			return ((v1 == null) ? v2 == null : v1.eq(v2));
		}
			
		private static bool eqSelections(Logic o1, Logic o2)
		{
			elmevio.reportschema.document.ContentModifierDataArrays v1 = o1.getSelections();
			elmevio.reportschema.document.ContentModifierDataArrays v2 = o2.getSelections();
				
			return ((v1 == null) ? v2 == null : v1.eq(v2));
		}
			
		private static bool eqLinks(Logic o1, Logic o2)
		{
			elmevio.reportschema.document.RSContentLinksPath v1 = o1.getLinks();
			elmevio.reportschema.document.RSContentLinksPath v2 = o2.getLinks();
				
			return ((v1 == null) ? v2 == null : v1.eq(v2));
		}
			
		private static bool eqEntityStack(Logic o1, Logic o2)
		{
			elmevio.odl.intf.types.query.EntityStack v1 = o1.getEntityStack();
			elmevio.odl.intf.types.query.EntityStack v2 = o2.getEntityStack();
				
			return ((v1 == null) ? v2 == null : v1.eq(v2));
		}
			
		private static bool eqIsLayoutDirty(Logic o1, Logic o2)
		{
			bool v1 = o1.getIsLayoutDirty();
			bool v2 = o2.getIsLayoutDirty();
				
			// Bool fields compare by value, since they have no eq method.
			return (v1) == (v2);
		}
			
		private static bool eqIsSelection(Logic o1, Logic o2)
		{
			bool v1 = o1.getIsSelection();
			bool v2 = o2.getIsSelection();
				
			return (v1) == (v2);
		}
			
		private static bool eqChartSelection(Logic o1, Logic o2)
		{
			elmevio.reportschema.selAndPtrs.RSChartElemPtr v1 = o1.getChartSelection();
			elmevio.reportschema.selAndPtrs.RSChartElemPtr v2 = o2.getChartSelection();
				
			return ((v1 == null) ? v2 == null : v1.eq(v2));
		}
		
		
		/// <summary>
		/// Builds a text form listing every field as name=value in declaration order, wrapped in
		/// braces. It is meant for reading, not for parsing back.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
				
			buffer.append("{");
			buffer.append("state=");
			buffer.append((object)(getState()));
			buffer.append(", ");
			buffer.append("autoScrool=");
			buffer.append((object)(getAutoScrool()));
			buffer.append(", ");
			buffer.append("mouseCursor=");
			buffer.append((object)(getMouseCursor()));
			buffer.append(", ");
			buffer.append("options=");
			buffer.append((object)(getOptions()));
			buffer.append(", ");
			buffer.append("rs=");
			buffer.append((object)(getRs()));
			buffer.append(", ");
			buffer.append("expr=");
			buffer.append((object)(getExpr()));
			buffer.append(", ");
			buffer.append("selections=");
			buffer.append((object)(getSelections()));
			buffer.append(", ");
			buffer.append("links=");
			buffer.append((object)(getLinks()));
			buffer.append(", ");
			buffer.append("entityStack=");
			buffer.append((object)(getEntityStack()));
			buffer.append(", ");
			buffer.append("isLayoutDirty=");
			// The bool values are appended without the object cast used for the other fields, so
			// the bool overload of append writes them.
			buffer.append((getIsLayoutDirty()));
			buffer.append(", ");
			buffer.append("isSelection=");
			buffer.append((getIsSelection()));
			buffer.append(", ");
			buffer.append("chartSelection=");
			buffer.append((object)(getChartSelection()));
			buffer.append("}");
				
			return buffer.ToString();
		}
		
		/// <summary>
		/// The hash is computed on first request and cached in a plain int field. Because every
		/// field is readonly, the result is always the same. If two threads compute it at once,
		/// both store the same value, so no lock is needed.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				
				// Calling GetHashCode on fields with no null check relies on create and every
				// setter rejecting null references. The private constructor is only reached
				// through those paths. Each field gets its own added constant, so two fields with
				// swapped values do not cancel out under XOR.
				result ^= state.GetHashCode() + -1595535039;
				result ^= autoScrool.GetHashCode() + 1802146569;
				result ^= mouseCursor.GetHashCode() + -126782197;
				result ^= options.GetHashCode() + 641820494;
				result ^= rs.GetHashCode() + -1345880175;
				result ^= expr.GetHashCode() + -606070971;
				result ^= selections.GetHashCode() + 545186231;
				result ^= links.GetHashCode() + -1602315159;
				result ^= entityStack.GetHashCode() + 766962965;
				// A bool has no hash of its own here. Each flag XORs one of two different
				// constants, so true and false change the hash differently.
				result ^= isLayoutDirty ? 1907710958 : -1907710959;
				result ^= isSelection ? -1041187790 : 1041187789;
				result ^= chartSelection.GetHashCode() + -726618978;
				
				hash = (result != 0 ? result : TYPE_HASH);
			}
			
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
