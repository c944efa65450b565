using System;
using System.IO;
using System.Collections;

namespace BrateTec {
/// <summary>
/// The built-in printouts and the files every printout needs, shipped in BrateTec/reports and
/// embedded in the program as BrateTec.reports.&lt;path&gt;:
/// - reports/{pl,en}/&lt;kind&gt;/*.grs: the built-in reports of a list or edit form, named by their
///   file names (kind: klient_lista, klient_edycja, towar_lista, towar_edycja, faktura_lista,
///   faktura_edycja);
/// - reports/{pl,en}/&lt;kind&gt;.grs: the template a new user report of that form starts from;
/// - reports/ds.xsd: the XSD of ds.xml and ds_en.xml (both languages write the same data set);
/// - reports/ds.ufn: the user functions file of the printouts.
/// </summary>
public class BuildInRep {

	private const String PREFIX = "BrateTec.reports.";

	public static readonly byte[][] CTS_LIST_GRS          = loadAll("pl/klient_lista/");
	public static readonly string[] CTS_LIST_GRS_NAMES    = namesOf("pl/klient_lista/");
	public static readonly byte[]   CTS_LIST_INIT_GRS     = tryLoad("pl/klient_lista.grs");
	public static readonly byte[][] CTS_LIST_GRS_EN       = loadAll("en/klient_lista/");
	public static readonly string[] CTS_LIST_GRS_EN_NAMES = namesOf("en/klient_lista/");
	public static readonly byte[]   CTS_LIST_INIT_GRS_EN  = tryLoad("en/klient_lista.grs");

	public static readonly byte[][] CTS_EDIT_GRS          = loadAll("pl/klient_edycja/");
	public static readonly string[] CTS_EDIT_GRS_NAMES    = namesOf("pl/klient_edycja/");
	public static readonly byte[]   CTS_EDIT_INIT_GRS     = tryLoad("pl/klient_edycja.grs");
	public static readonly byte[][] CTS_EDIT_GRS_EN       = loadAll("en/klient_edycja/");
	public static readonly string[] CTS_EDIT_GRS_EN_NAMES = namesOf("en/klient_edycja/");
	public static readonly byte[]   CTS_EDIT_INIT_GRS_EN  = tryLoad("en/klient_edycja.grs");

	public static readonly byte[][] PROD_LIST_GRS          = loadAll("pl/towar_lista/");
	public static readonly string[] PROD_LIST_GRS_NAMES    = namesOf("pl/towar_lista/");
	public static readonly byte[]   PROD_LIST_INIT_GRS     = tryLoad("pl/towar_lista.grs");
	public static readonly byte[][] PROD_LIST_GRS_EN       = loadAll("en/towar_lista/");
	public static readonly string[] PROD_LIST_GRS_EN_NAMES = namesOf("en/towar_lista/");
	public static readonly byte[]   PROD_LIST_INIT_GRS_EN  = tryLoad("en/towar_lista.grs");

	public static readonly byte[][] PROD_EDIT_GRS          = loadAll("pl/towar_edycja/");
	public static readonly string[] PROD_EDIT_GRS_NAMES    = namesOf("pl/towar_edycja/");
	public static readonly byte[]   PROD_EDIT_INIT_GRS     = tryLoad("pl/towar_edycja.grs");
	public static readonly byte[][] PROD_EDIT_GRS_EN       = loadAll("en/towar_edycja/");
	public static readonly string[] PROD_EDIT_GRS_EN_NAMES = namesOf("en/towar_edycja/");
	public static readonly byte[]   PROD_EDIT_INIT_GRS_EN  = tryLoad("en/towar_edycja.grs");

	public static readonly byte[][] INV_LIST_GRS          = loadAll("pl/faktura_lista/");
	public static readonly string[] INV_LIST_GRS_NAMES    = namesOf("pl/faktura_lista/");
	public static readonly byte[]   INV_LIST_INIT_GRS     = tryLoad("pl/faktura_lista.grs");
	public static readonly byte[][] INV_LIST_GRS_EN       = loadAll("en/faktura_lista/");
	public static readonly string[] INV_LIST_GRS_EN_NAMES = namesOf("en/faktura_lista/");
	public static readonly byte[]   INV_LIST_INIT_GRS_EN  = tryLoad("en/faktura_lista.grs");

	public static readonly byte[][] INV_EDIT_GRS          = loadAll("pl/faktura_edycja/");
	public static readonly string[] INV_EDIT_GRS_NAMES    = namesOf("pl/faktura_edycja/");
	public static readonly byte[]   INV_EDIT_INIT_GRS     = tryLoad("pl/faktura_edycja.grs");
	public static readonly byte[][] INV_EDIT_GRS_EN       = loadAll("en/faktura_edycja/");
	public static readonly string[] INV_EDIT_GRS_EN_NAMES = namesOf("en/faktura_edycja/");
	public static readonly byte[]   INV_EDIT_INIT_GRS_EN  = tryLoad("en/faktura_edycja.grs");

	public static readonly byte[] XSD    = tryLoad("ds.xsd");
	public static readonly byte[] XSD_EN = XSD;
	public static readonly byte[] UFN    = tryLoad("ds.ufn");
	public static readonly byte[] UFN_EN = UFN;

	/// <summary>
	/// The resource names under the folder, sorted, paths with '/' whatever the build machine.
	/// </summary>
	private static string[] namesIn(string folder) {
		ArrayList res = new ArrayList();
		foreach (string n in typeof(BuildInRep).Assembly.GetManifestResourceNames()) {
			string path = n.Replace('\\', '/');
			if (path.StartsWith(PREFIX + folder) && path.IndexOf('/', (PREFIX + folder).Length) == -1)
				res.Add(n);
		}
		res.Sort(System.StringComparer.Ordinal);
		return (string[])res.ToArray(typeof(string));
	}

	private static byte[][] loadAll(string folder) {
		string[] names = namesIn(folder);
		byte[][] res = new byte[names.Length][];
		for (int i = 0; i < names.Length; i++) res[i] = read(typeof(BuildInRep).Assembly.GetManifestResourceStream(names[i]));
		return res;
	}

	/// <summary>
	/// A report is shown under its file name less ".grs", in the order of loadAll.
	/// </summary>
	private static string[] namesOf(string folder) {
		string[] names = namesIn(folder);
		string[] res = new string[names.Length];
		for (int i = 0; i < names.Length; i++) res[i] = Path.GetFileNameWithoutExtension(names[i].Substring((PREFIX + folder).Length));
		return res;
	}

	/// <summary>
	/// null when the program ships no such file.
	/// </summary>
	private static byte[] tryLoad(string path) {
		foreach (string n in typeof(BuildInRep).Assembly.GetManifestResourceNames())
			if (n.Replace('\\', '/').Equals(PREFIX + path)) return read(typeof(BuildInRep).Assembly.GetManifestResourceStream(n));
		return null;
	}

	private static byte[] read(Stream s) {
		MemoryStream res = new MemoryStream();
		s.CopyTo(res);
		s.Close();
		return res.ToArray();
	}
}
} // namespace BrateTec
