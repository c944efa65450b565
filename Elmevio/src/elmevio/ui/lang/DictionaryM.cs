using ocean.common;
using ocean.models;

namespace elmevio.ui.lang
{
	/// <summary>
	/// The text of one key in the language langModel holds, with {0}, {1}... filled from the
	/// values of the argument models. Listeners run when the language or an argument changes.
	/// The texts come from the tables elmevio/ui/lang/texts/{pl,de,en}.txt, embedded in the
	/// assembly, one KEY=text line each.
	/// </summary>
	public class DictionaryM : Model
	{
		private static readonly object tablesLock = new object();
		private static readonly System.Collections.Hashtable tables = new System.Collections.Hashtable();

		private readonly string key;
		private readonly Model langModel;
		private readonly Model[] args;

		public DictionaryM(string key, Model langModel)
			: this(key, langModel, new Model[0])
		{
		}

		public DictionaryM(string key, Model langModel, Model model1)
			: this(key, langModel, new Model[] { model1 })
		{
		}

		public DictionaryM(string key, Model langModel, Model[] models)
		{
			Err.errN(key, langModel, models);
			for (int i = 0; i < models.Length; i++)
				Err.errN(models[i]);
			this.key = key;
			this.langModel = langModel;
			this.args = models;
		}

		public virtual object get()
		{
			Lang lang = (Lang)langModel.get();
			string text = getText(lang.getName(), key);
			for (int i = 0; i < args.Length; i++)
			{
				object v = args[i].get();
				text = text.Replace("{" + i + "}", v == null ? "null" : v.ToString());
			}
			return text;
		}

		public virtual Disposable addListener(ProcDispatcher queue, Proc proc)
		{
			Err.errN(queue, proc);
			MultiDisposer disposer = new MultiDisposer();
			disposer.add(langModel.addListener(queue, proc));
			for (int i = 0; i < args.Length; i++)
				disposer.add(args[i].addListener(queue, proc));
			return disposer;
		}

		/// <summary>
		/// A key the table of the language does not hold is an error.
		/// </summary>
		public static string getText(string langName, string key)
		{
			string text = (string)getTable(langName)[key];
			if (text == null)
				throw Err.err("no " + langName + " text for " + key);
			return text;
		}

		private static System.Collections.Hashtable getTable(string langName)
		{
			lock (tablesLock)
			{
				System.Collections.Hashtable table = (System.Collections.Hashtable)tables[langName];
				if (table == null)
				{
					table = loadTable(langName);
					tables[langName] = table;
				}
				return table;
			}
		}

		/// <summary>
		/// Blank lines and lines starting with # are skipped; \n in a text stands for a line break.
		/// </summary>
		private static System.Collections.Hashtable loadTable(string langName)
		{
			string name = "elmevio.ui.lang.texts." + langName + ".txt";
			System.IO.Stream stream = typeof(DictionaryM).Assembly.GetManifestResourceStream(name);
			if (stream == null)
				throw Err.err("missing resource " + name);
			System.Collections.Hashtable table = new System.Collections.Hashtable();
			using (System.IO.StreamReader reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					if (line.Length == 0 || line[0] == '#')
						continue;
					int eq = line.IndexOf('=');
					if (eq <= 0)
						throw Err.err(name + ": bad line " + line);
					table[line.Substring(0, eq)] = line.Substring(eq + 1).Replace("\\n", "\n");
				}
			}
			return table;
		}
	}
}
