using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using elmevio;
using elmevio.reportschema.document;

namespace elmevio.logic.intf.appliers
{
	/// <summary>
	///  Команда создать условный шаблон вывода.
	/// </summary>
	/// @descr("Команда создать условный шаблон вывода.")
	public class CreateCondSelCmd : schema.runtime.datatypes.ImmObject
	{
		// structure : определение статической хэш-константы
		private const int TYPE_HASH = -591747458;

		// structure : определение кэшируемого хэша
		private int hash = 0;

		// structure : включенные поля
		
		/// Заголовок условного шаблона вывода.
		private readonly String title;
		/// Логическое выражение, определяющее срабатывание условного шаблона вывода.
		private readonly String expr;
		/// Модификатор стиля.
		private readonly RSStyleModifier smod;
		/// ИСтина, если вкладка ячейки с условными шаблонами содержит связанные ячейки. По умолчанию ложь.
		private readonly java.lang.Boolean gridCells;


		// structure : определение конструктора
		private CreateCondSelCmd(String title, String expr, RSStyleModifier smod, java.lang.Boolean gridCells)
		{
			this.title = title;
			this.expr = expr;
			this.smod = smod;
			// gridCells may be null, meaning not set. The other three fields are checked by create
			// and the setters.
			this.gridCells = gridCells;
		}

		// structure : определение статического метода создания

		/// <summary>
		///  Создать неизменяемый объект.
		/// </summary>
		public static CreateCondSelCmd create(String title, String expr, RSStyleModifier smod, java.lang.Boolean gridCellsOrNull)
		{
			SchemaException.ensure(title != null);
			SchemaException.ensure(expr != null);
			SchemaException.ensure(smod != null);
			// Only gridCells is optional; passing null leaves it unset.
			return new CreateCondSelCmd(title, expr, smod, gridCellsOrNull);
		}

		// structure : определение читателей и мутаторов метода
		/// Заголовок условного шаблона вывода.
		public virtual String getTitle()
		{
			return title;
		}
		/// Логическое выражение, определяющее срабатывание условного шаблона вывода.
		public virtual String getExpr()
		{
			return expr;
		}
		/// Модификатор стиля.
		public virtual RSStyleModifier getSmod()
		{
			return smod;
		}
		/// ИСтина, если вкладка ячейки с условными шаблонами содержит связанные ячейки. По умолчанию ложь.
		public virtual java.lang.Boolean tryGetGridCells()
		{
			// Returns null when unset, so callers must handle that case and not assume false.
			return gridCells;
		}
		
		// structure : определение мутаторов атрибутов

		/// <summary>
		///  Заменить значение title.
		/// </summary>
		public virtual CreateCondSelCmd setTitle(String title)
		{
			SchemaException.ensure(title != null);
			return new CreateCondSelCmd(title, expr, smod, gridCells);
		}

		/// <summary>
		///  Заменить значение expr.
		/// </summary>
		public virtual CreateCondSelCmd setExpr(String expr)
		{
			SchemaException.ensure(expr != null);
			return new CreateCondSelCmd(title, expr, smod, gridCells);
		}

		/// <summary>
		///  Заменить значение smod.
		/// </summary>
		public virtual CreateCondSelCmd setSmod(RSStyleModifier smod)
		{
			SchemaException.ensure(smod != null);
			return new CreateCondSelCmd(title, expr, smod, gridCells);
		}

		/// <summary>
		///  Заменить значение gridCells.
		/// </summary>
		public virtual CreateCondSelCmd setGridCells(java.lang.Boolean gridCellsOrNull)
		{
			// No check here: null clears the value.
			return new CreateCondSelCmd(title, expr, smod, gridCellsOrNull);
		}

		// structure : определение метода сравнения на равенство

		/// <summary>
		/// Сравнить на равенство.
		/// </summary>
		public override bool Equals(object obj)
		{	
			if (!(obj is CreateCondSelCmd) || !this.eq((CreateCondSelCmd)obj))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		///  Сравнить на равенство.
		/// </summary>
		public virtual bool eq(CreateCondSelCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Fields are compared in declaration order, and the first mismatch ends the
			// comparison.
			if (!eqTitle(this, obj)) return false;
			if (!eqExpr(this, obj)) return false;
			if (!eqSmod(this, obj)) return false;
			if (!eqGridCells(this, obj)) return false;
			return true;
		}

		private static bool eqTitle(CreateCondSelCmd o1, CreateCondSelCmd o2)
		{
			// Strings compare with String.Equals, which is ordinal and case-sensitive.
			String p1 = o1.getTitle();
			String p2 = o2.getTitle();
			if (p1 == null)
			{
				if (p2 != null)
				{
					return false;
				}
			}
			else
			{
				// p1 != null
				if (p2 == null || !p1.Equals(p2))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqExpr(CreateCondSelCmd o1, CreateCondSelCmd o2)
		{
			String p1 = o1.getExpr();
			String p2 = o2.getExpr();
			if (p1 == null)
			{
				if (p2 != null)
				{
					return false;
				}
			}
			else
			{
				// p1 != null
				if (p2 == null || !p1.Equals(p2))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqSmod(CreateCondSelCmd o1, CreateCondSelCmd o2)
		{
			// Style modifiers compare through RSStyleModifier.eq.
			RSStyleModifier p1 = o1.getSmod();
			RSStyleModifier p2 = o2.getSmod();
			if (p1 == null)
			{
				if (p2 != null)
				{
					return false;
				}
			}
			else
			{
				// p1 != null
				if (p2 == null || !p1.eq(p2))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqGridCells(CreateCondSelCmd o1, CreateCondSelCmd o2)
		{
			// Null equals only null, so an unset gridCells and an explicit false make different
			// commands.
			java.lang.Boolean p1 = o1.tryGetGridCells();
			java.lang.Boolean p2 = o2.tryGetGridCells();
			if (p1 == null)
			{
				if (p2 != null)
				{
					return false;
				}
			}
			else
			{
				// p1 != null
				if (p2 == null || !p1.Equals(p2))
				{
					return false;
				}
			}
			return true;
		}

		// structure : определение метода получения строкового представления

		/// <summary>
		///  Получить строковое представление.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("title=");
			sb.append(this.getTitle());
			sb.append(", ");
			sb.append("expr=");
			sb.append(this.getExpr());
			sb.append(", ");
			sb.append("smod=");
			sb.append((object)this.getSmod());
			sb.append(", ");
			sb.append("gridCells=");
			// An unset gridCells prints as "null".
			sb.append((object)this.tryGetGridCells());
			sb.append("}");
			return sb.ToString();
		}
		
		// structure : определение метода получения hashCode

		/// <summary>
		///  Получить hashCode.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// title, expr and smod are never null here, so only gridCells needs a guard. When
				// it is null it contributes 0 + 2017900635.
				int h = TYPE_HASH;

				// combine title
				h ^= StringImpl.hashCode(title) + -1594921208;

				// combine expr
				h ^= StringImpl.hashCode(expr) + -606070971;

				// combine smod
				h ^= smod.GetHashCode() + -605664513;

				// combine gridCells
				h ^= (gridCells!=null ? gridCells.GetHashCode() : 0) + 2017900635;

				// 0 is reserved for not computed, so a zero result is replaced with TYPE_HASH.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		///  Clone the object. This method is provided only for the history-style mutator support.
		/// </summary>
		public virtual new object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// The copy keeps the cached hash, which stays valid because all fields are readonly.
			return base.MemberwiseClone();
		}
		// structure : конец определения
	}

}
