// Stand-in for the Visual J# runtime (vjslib): java.net.URL, written from the project's callers.
// file: URLs open the file; other schemes go through System.Net.WebRequest.
namespace java.net
{
	public sealed class URL
	{
		private readonly global::System.Uri uri;
		private readonly string spec;

		public URL(string spec) : this(null, spec) { }

		public URL(URL context, string spec)
		{
			if (spec == null) throw new MalformedURLException("null spec");
			try
			{
				if (context != null) uri = new global::System.Uri(context.uri, spec);
				else if (spec.StartsWith("file:")) uri = new global::System.Uri(new global::System.Uri("file://"), spec.Substring(5).Replace('\\', '/'));
				else uri = new global::System.Uri(spec, global::System.UriKind.Absolute);
			}
			catch (global::System.UriFormatException e) { throw new MalformedURLException(e.Message); }
			// Without a context, toString gives back the spec as written, whereas Java rebuilds
			// the text from the parsed parts, so there a protocol written as HTTP comes back
			// lowercased.
			this.spec = context == null ? spec : uri.ToString();
		}

		public string getProtocol() { return uri.Scheme; }
		public string getHost() { return uri.Host; }
		public string getFile() { return uri.IsFile ? uri.LocalPath : uri.PathAndQuery; }

		public java.io.InputStream openStream()
		{
			try
			{
				if (uri.IsFile) return new java.io.FileInputStream(uri.LocalPath);
				global::System.Net.WebResponse r = global::System.Net.WebRequest.Create(uri).GetResponse();
				return new java.io.FileInputStream(r.GetResponseStream());
			}
			catch (global::System.Net.WebException e) { throw new java.io.IOException(e.Message); }
		}

		public override bool Equals(object o) { URL u = o as URL; return u != null && u.uri.Equals(uri); }
		public override int GetHashCode() { return uri.GetHashCode(); }
		public override string ToString() { return spec; }
	}
}
