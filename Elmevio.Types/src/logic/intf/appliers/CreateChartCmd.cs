using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using elmevio;
using elmevio.reportschema.document;

namespace elmevio.logic.intf.appliers
{
	/// <summary>
	///  Команда создать реализацию шаблона вывода диаграммы (корневой элемент контента ячейки данного типа).
	/// </summary>
	/// @descr("Команда создать реализацию шаблона вывода диаграммы (корневой элемент контента ячейки данного типа).")
	public class CreateChartCmd : schema.runtime.datatypes.ImmObject
	{
		// structure : определение статической хэш-константы
		private const int TYPE_HASH = 1357042104;

		// structure : определение кэшируемого хэша
		private int hash = 0;

		// structure : включенные поля
		
		/// Диаграмма, которую необходимо вывести.
		private readonly ChartDesc chart;


		// structure : определение конструктора
		private CreateChartCmd(ChartDesc chart)
		{
			// No check here; create and setChart reject null before calling.
			this.chart = chart;
		}

		// structure : определение статического метода создания

		/// <summary>
		///  Создать неизменяемый объект.
		/// </summary>
		public static CreateChartCmd create(ChartDesc chart)
		{
			SchemaException.ensure(chart != null);
			return new CreateChartCmd(chart);
		}

		// structure : определение читателей и мутаторов метода
		/// Диаграмма, которую необходимо вывести.
		public virtual ChartDesc getChart()
		{
			return chart;
		}
		
		// structure : определение мутаторов атрибутов

		/// <summary>
		///  Заменить значение chart.
		/// </summary>
		public virtual CreateChartCmd setChart(ChartDesc chart)
		{
			SchemaException.ensure(chart != null);
			// Returns a new object with the new chart; this instance is never modified.
			return new CreateChartCmd(chart);
		}

		// structure : определение метода сравнения на равенство

		/// <summary>
		/// Сравнить на равенство.
		/// </summary>
		public override bool Equals(object obj)
		{	
			if (!(obj is CreateChartCmd) || !this.eq((CreateChartCmd)obj))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		///  Сравнить на равенство.
		/// </summary>
		public virtual bool eq(CreateChartCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Charts are compared through ChartDesc.eq, not Equals.
			return eqChart(this, obj);
		}

		private static bool eqChart(CreateChartCmd o1, CreateChartCmd o2)
		{
			ChartDesc p1 = o1.getChart();
			ChartDesc p2 = o2.getChart();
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

		// structure : определение метода получения строкового представления

		/// <summary>
		///  Получить строковое представление.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("chart=");
			sb.append((object)this.getChart());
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
				// No null check on chart, since create and setChart never store null. A fixed
				// offset is added to the chart hash before it is mixed in.
				int h = TYPE_HASH;

				// combine chart
				h ^= chart.GetHashCode() + -1610668914;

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
			// The copy keeps the cached hash; every other field is readonly and identical.
			return base.MemberwiseClone();
		}
		// structure : конец определения
	}

}
