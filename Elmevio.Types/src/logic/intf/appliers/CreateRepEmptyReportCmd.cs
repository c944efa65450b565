using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using elmevio;
using elmevio.reportschema.document;

namespace elmevio.logic.intf.appliers
{
	/// <summary>
	///  Команда создать ссылку на новый пустой отчет.
	/// </summary>
	/// @descr("Команда создать ссылку на новый пустой отчет.")
	public class CreateRepEmptyReportCmd : schema.runtime.datatypes.ImmObject
	{
		// structure : определение статической хэш-константы
		private const int TYPE_HASH = 267203802;

		// structure : определение кэшируемого хэша
		private int hash = 0;

		// structure : включенные поля
		
		/// Путь к отчету, исключая имя.
		private readonly ReposedReportPath path;
		/// Метка отчета.
		private readonly String label;


		// structure : определение конструктора
		private CreateRepEmptyReportCmd(ReposedReportPath path, String label)
		{
			this.path = path;
			// create and the setters check path and label for null before calling.
			this.label = label;
		}

		// structure : определение статического метода создания

		/// <summary>
		///  Создать неизменяемый объект.
		/// </summary>
		public static CreateRepEmptyReportCmd create(ReposedReportPath path, String label)
		{
			SchemaException.ensure(path != null);
			SchemaException.ensure(label != null);
			return new CreateRepEmptyReportCmd(path, label);
		}

		// structure : определение читателей и мутаторов метода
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
		
		// structure : определение мутаторов атрибутов

		/// <summary>
		///  Заменить значение path.
		/// </summary>
		public virtual CreateRepEmptyReportCmd setPath(ReposedReportPath path)
		{
			SchemaException.ensure(path != null);
			// Returns a new command with the same label; this instance is not changed.
			return new CreateRepEmptyReportCmd(path, label);
		}

		/// <summary>
		///  Заменить значение label.
		/// </summary>
		public virtual CreateRepEmptyReportCmd setLabel(String label)
		{
			SchemaException.ensure(label != null);
			return new CreateRepEmptyReportCmd(path, label);
		}

		// structure : определение метода сравнения на равенство

		/// <summary>
		/// Сравнить на равенство.
		/// </summary>
		public override bool Equals(object obj)
		{	
			// Because of the type test, a CreateRepositoryDirectoryCmd with the same path and
			// label is never equal to this command.
			if (!(obj is CreateRepEmptyReportCmd) || !this.eq((CreateRepEmptyReportCmd)obj))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		///  Сравнить на равенство.
		/// </summary>
		public virtual bool eq(CreateRepEmptyReportCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The path is compared through ReposedReportPath.eq first, then the label by string
			// equality.
			if (!eqPath(this, obj)) return false;
			if (!eqLabel(this, obj)) return false;
			return true;
		}

		private static bool eqPath(CreateRepEmptyReportCmd o1, CreateRepEmptyReportCmd o2)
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

		private static bool eqLabel(CreateRepEmptyReportCmd o1, CreateRepEmptyReportCmd o2)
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

		// structure : определение метода получения строкового представления

		/// <summary>
		///  Получить строковое представление.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("path=");
			sb.append((object)this.getPath());
			sb.append(", ");
			sb.append("label=");
			sb.append(this.getLabel());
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
				// path and label use the same offsets as in CreateRepositoryDirectoryCmd, so for
				// equal fields the two types' hashes differ only through TYPE_HASH.
				int h = TYPE_HASH;

				// combine path
				h ^= path.GetHashCode() + -605765259;

				// combine label
				h ^= StringImpl.hashCode(label) + -1602565212;

				// 0 marks the cache as empty, so a zero result is replaced with TYPE_HASH.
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
			// The copy keeps the cached hash; path and label are readonly and copied unchanged.
			return base.MemberwiseClone();
		}
		// structure : конец определения
	}

}
