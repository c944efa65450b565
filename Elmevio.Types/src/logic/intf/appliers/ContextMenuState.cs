using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using elmevio;
using elmevio.logic.intf.types;

namespace elmevio.logic.intf.appliers
{
	/// <summary>
	///  Текущее состояние контекстного меню.
	/// </summary>
	/// @descr("Текущее состояние контекстного меню.")
	public class ContextMenuState : schema.runtime.datatypes.ImmObject
	{
		// sum : схема замыкания
		private const int TYPE_HASH = -1051368029;
		/// <summary>
		/// Cached hash. 0 means not yet computed, so GetHashCode never stores 0 and falls back to
		/// TYPE_HASH instead.
		/// </summary>
		private int hash = 0;

		// sum : определение конструктора
		private readonly int variant;
		/// <summary>
		/// Null for closed and a non-null OpenContextMenuState for opened. The private constructors
		/// and the two factories keep this pairing.
		/// </summary>
		private readonly object value;
		
		/// <summary>
		///  Конструктор суммирующего типа.
		/// </summary>
		private ContextMenuState(int variant)
		{	
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		///  Конструктор суммирующего типа с компонентом.
		/// </summary>
		private ContextMenuState(int variant, object value)
		{
			// Only the opened variant carries a component, and it must not be null.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		// sum : определение статических объектов (они потребуются для парного типа)

		/** closed */
		/// <summary>
		///  Статическая ссылка, возвращающая объект типа ContextMenuState.closed.
		/// </summary>
		private readonly static ContextMenuState CONST_CLOSED = new ContextMenuState(0);

		// sum : определение методов создания объектов
		
		/// <summary>
		///  Создать объект типа ContextMenuState.closed.
		/// </summary>
		public static ContextMenuState createClosed()
		{
			// Closed has no data, so every caller gets one shared instance, and eq matches it by
			// reference at once.
			return CONST_CLOSED;
		}

		/// <summary>
		///  Создать объект типа ContextMenuState.opened.
		/// </summary>
		public static ContextMenuState createOpened(OpenContextMenuState value)
		{
			return new ContextMenuState(1, (object)value);
		}

		// sum : определение методов выбора варианта
		
		/// <summary>
		///  Определить, что состояние представлено вариантом closed.
		/// </summary>
		public virtual bool isClosed()
		{	
			return variant == 0;
		}
		
		/// <summary>
		///  Определить, что состояние представлено вариантом opened.
		/// </summary>
		public virtual bool isOpened()
		{	
			return variant == 1;
		}

		/// <summary>
		///  Вернуть значение для состояния opened.
		/// </summary>
		public virtual OpenContextMenuState asOpened()
		{
			// Calling this on a closed state throws SchemaException instead of returning null.
			SchemaException.ensure(isOpened());
			return (OpenContextMenuState)value;
		}
		
		// sum : определение методов распаковки

		/// <summary>
		///  Распаковать на два варианта.
		///  Этот метод отрабатывает только побочные эффекты для варианта.
		/// </summary>
		/// <exception cref="SchemaException">
		///  Если значение не соответствует ни одному типу.
		///  Произойдет только если существуют ошибки времени компиляции.
		/// </exception>
		public virtual void match()
		{
			if (isClosed())
			{
				return;
			}
			if (isOpened())
			{
				return;
			}
			// Reached only if variant is neither 0 nor 1, which the factories never produce.
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		///  Распаковать на два варианта с распаковкой компонентов.
		///  Этот метод отрабатывает только побочные эффекты для варианта.
		/// </summary>
		/// <exception cref="SchemaException">
		///  Если значение не соответствует ни одному типу.
		///  Произойдет только если существуют ошибки времени компиляции.
		/// </exception>
		public virtual void matchUnpack()
		{
			if (isClosed())
			{
				return;
			}
			if (isOpened())
			{
				// The result is discarded; the call only runs the variant check and the cast.
				asOpened();
				return;
			}
			throw ocean.common.Err.errM(this);
		}

		// sum : определение строкового представления

		public override string ToString()
		{
			if (isClosed())
			{
				return "closed";
			}
			if (isOpened())
			{
				return "opened(" + asOpened() + ")";
			}
			throw SchemaException.err();
		}

		// sum : определение методов сравнения

		/// <summary>
		///  Сравнить на равенство.
		///  Для суммирующих типов компоненты могут быть сравнены только 
		///  с <code>==</code> или универсальным способом, поэтому сравнением можно 
		///  пользоваться со структурами данных.
		/// </summary>
		public virtual bool eq(ContextMenuState obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant != obj.variant)
			{
				return false;
			}
			if (value == null)
			{
				if (obj.value != null)
				{
					return false;
				}
			}
			else
			{
				// Closed states hold null on both sides and already matched by variant; opened
				// components are compared with Equals.
				if (obj.value == null || !value.Equals(obj.value))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Сравнить на равенство.
		/// </summary>
		public override bool Equals(object obj)
		{	
			if (!(obj is ContextMenuState) || !this.eq((ContextMenuState)obj))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		///  Получить hashCode.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Variant seed: closed gives 0*(0-79)+1601 = 1601, opened gives 1*(1-79)+1601 =
				// 1523.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h ^= value.GetHashCode();
				}
				else
				{
					// Closed has no component, so the type constant takes its place.
					h ^= TYPE_HASH;
				}
				// A zero result would look like an empty cache and be recomputed on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		// sum : стандартные методы
		/// <summary>
		///  Clone the object. This method is provided only for the history-style mutator support.
		/// </summary>
		public virtual new object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// The copy keeps the cached hash, which stays valid because the readonly fields are
			// copied unchanged.
			return base.MemberwiseClone();
		}

		// sum : конец определения
	}

}
