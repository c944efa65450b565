using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using elmevio;
using elmevio.reportschema.document;
using elmevio.reportschema.repository;

namespace elmevio.logic.intf.appliers
{
	/// <summary>
	///  Команда создать ссылку на реальный отчет.
	/// </summary>
	/// @descr("Команда создать ссылку на реальный отчет.")
	public class CreateRepReportCmd : schema.runtime.datatypes.ImmObject
	{
		// structure : определение статической хэш-константы
		private const int TYPE_HASH = 1381570181;

		// structure : определение кэшируемого хэша
		private int hash = 0;

		// structure : включенные поля
		
		/// Существующий отчет.
		private readonly ReposedReport rep;
		/// Путь к отчету, исключая имя.
		private readonly ReposedReportPath path;
		/// Метка отчета.
		private readonly String label;
		/// Установить новый отчет как текущий (самый последний).
		private readonly bool setAsCurrent;


		// structure : определение конструктора
		private CreateRepReportCmd(ReposedReport rep, ReposedReportPath path, String label, bool setAsCurrent)
		{
			this.rep = rep;
			this.path = path;
			this.label = label;
			// setAsCurrent is a plain bool, so unlike the three references it has no null state.
			this.setAsCurrent = setAsCurrent;
		}

		// structure : определение статического метода создания

		/// <summary>
		///  Создать неизменяемый объект.
		/// </summary>
		public static CreateRepReportCmd create(ReposedReport rep, ReposedReportPath path, String label, bool setAsCurrent)
		{
			SchemaException.ensure(rep != null);
			SchemaException.ensure(path != null);
			SchemaException.ensure(label != null);
			// A bool cannot be null, so this check always passes.
			SchemaException.ensure(true);
			return new CreateRepReportCmd(rep, path, label, setAsCurrent);
		}

		// structure : определение читателей и мутаторов метода
		/// Существующий отчет.
		public virtual ReposedReport getRep()
		{
			return rep;
		}
		/// Путь к отчету, исключая имя.
		public virtual ReposedReportPath getPath()
		{
			return path;
		}
		/// Метка отчета.
		public virtual String getLabel()
		{
			return label;
		}
		/// Установить новый отчет как текущий (самый последний).
		public virtual bool getSetAsCurrent()
		{
			return setAsCurrent;
		}
		
		// structure : определение мутаторов атрибутов

		/// <summary>
		///  Заменить значение rep.
		/// </summary>
		public virtual CreateRepReportCmd setRep(ReposedReport rep)
		{
			SchemaException.ensure(rep != null);
			// Returns a new command; path, label and setAsCurrent are copied from this one.
			return new CreateRepReportCmd(rep, path, label, setAsCurrent);
		}

		/// <summary>
		///  Заменить значение path.
		/// </summary>
		public virtual CreateRepReportCmd setPath(ReposedReportPath path)
		{
			SchemaException.ensure(path != null);
			return new CreateRepReportCmd(rep, path, label, setAsCurrent);
		}

		/// <summary>
		///  Заменить значение label.
		/// </summary>
		public virtual CreateRepReportCmd setLabel(String label)
		{
			SchemaException.ensure(label != null);
			return new CreateRepReportCmd(rep, path, label, setAsCurrent);
		}

		/// <summary>
		///  Заменить значение setAsCurrent.
		/// </summary>
		public virtual CreateRepReportCmd setSetAsCurrent(bool setAsCurrent)
		{
			SchemaException.ensure(true);
			// The check always passes; the command is rebuilt with only the flag replaced.
			return new CreateRepReportCmd(rep, path, label, setAsCurrent);
		}

		// structure : определение метода сравнения на равенство

		/// <summary>
		/// Сравнить на равенство.
		/// </summary>
		public override bool Equals(object obj)
		{	
			if (!(obj is CreateRepReportCmd) || !this.eq((CreateRepReportCmd)obj))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		///  Сравнить на равенство.
		/// </summary>
		public virtual bool eq(CreateRepReportCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Fields are compared in the order rep, path, label, flag, and the first mismatch
			// returns false.
			if (!eqRep(this, obj)) return false;
			if (!eqPath(this, obj)) return false;
			if (!eqLabel(this, obj)) return false;
			if (!eqSetAsCurrent(this, obj)) return false;
			return true;
		}

		private static bool eqRep(CreateRepReportCmd o1, CreateRepReportCmd o2)
		{
			// Reports compare through ReposedReport.eq, not Equals.
			ReposedReport p1 = o1.getRep();
			ReposedReport p2 = o2.getRep();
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

		private static bool eqPath(CreateRepReportCmd o1, CreateRepReportCmd o2)
		{
			ReposedReportPath p1 = o1.getPath();
			ReposedReportPath p2 = o2.getPath();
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

		private static bool eqLabel(CreateRepReportCmd o1, CreateRepReportCmd o2)
		{
			String p1 = o1.getLabel();
			String p2 = o2.getLabel();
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

		private static bool eqSetAsCurrent(CreateRepReportCmd o1, CreateRepReportCmd o2)
		{
			bool p1 = o1.getSetAsCurrent();
			bool p2 = o2.getSetAsCurrent();
			// The flag is compared directly; there is no null case.
			if (p1 != p2)
			{
				return false;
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
			sb.append("rep=");
			sb.append((object)this.getRep());
			sb.append(", ");
			sb.append("path=");
			sb.append((object)this.getPath());
			sb.append(", ");
			sb.append("label=");
			sb.append(this.getLabel());
			sb.append(", ");
			sb.append("setAsCurrent=");
			// append of a bool prints true or false.
			sb.append(this.getSetAsCurrent());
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
				// rep, path and label are never null here. path and label use the same offsets as
				// the other report commands, and rep has its own offset.
				int h = TYPE_HASH;

				// combine rep
				h ^= rep.GetHashCode() + 1227387213;

				// combine path
				h ^= path.GetHashCode() + -605765259;

				// combine label
				h ^= StringImpl.hashCode(label) + -1602565212;

				// combine setAsCurrent
				if (!setAsCurrent)
				{
					// The two flag constants differ, so flipping setAsCurrent changes h when the
					// other fields stay the same.
					h ^= -933284854;
				}
				else
				{
					h ^= 933284853;
				}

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
			// The copy keeps the cached hash, which stays valid because all four fields are
			// readonly.
			return base.MemberwiseClone();
		}
		// structure : конец определения
	}

}
