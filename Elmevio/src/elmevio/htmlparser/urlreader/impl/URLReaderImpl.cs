using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.htmlparser.urlreader.helpers;
using elmevio.htmlparser.urlreader.intf;
using java.io;
using java.lang;
using ocean.common;

namespace elmevio.htmlparser.urlreader.impl
{
	[JavaInterfaces("1;elmevio/htmlparser/urlreader/intf/URLReader;")]
	public class URLReaderImpl : URLReader
	{
		const int BLOCK_SIZE = 1024;

		const long TIMEOUT = 5000L;

		private string baseURLOrNull;

		public URLReaderImpl()
			: base()
		{
			baseURLOrNull = null;
		}

		/// <summary>
		/// Relative addresses are read from beside baseURL (the page's own file or address).
		/// </summary>
		public URLReaderImpl(string baseURL)
			: base()
		{
			baseURLOrNull = baseURL;
		}

		/// <summary>
		/// The bytes at uri: a file path (or file: address) is read from the disk, any other address
		/// through its protocol. Null when it cannot be read.
		/// </summary>
		public virtual sbyte[] tryReadResource(string uri)
		{
			try
			{
				string address = resolve(uri);
				if (address == null)
				{
					return null;
				}
				System.Uri parsed;
				bool isUrl = System.Uri.TryCreate(address, System.UriKind.Absolute, out parsed) && !parsed.IsFile && parsed.Scheme.Length > 1;
				if (!isUrl)
				{
					string path = parsed != null && parsed.IsFile ? parsed.LocalPath : address;
					File file = new File(path);
					if (!file.isFile())
					{
						return null;
					}
					return getBytes(new FileInputStream(file), (int) file.length());
				}
				InputStream @is = new java.net.URL(address).openStream();
				ByteArrayOutputStream bytes = new ByteArrayOutputStream();
				sbyte[] block = new sbyte[BLOCK_SIZE];
				for (int n = @is.read(block, 0, BLOCK_SIZE); n >= 0; n = @is.read(block, 0, BLOCK_SIZE))
				{
					bytes.write(block, 0, n);
				}
				@is.close();
				return bytes.toByteArray();
			}
			catch (System.Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// uri as an address to read: as it is when it is absolute or there is no base, otherwise
		/// resolved against the base (beside the base file for a file path).
		/// </summary>
		private string resolve(string uri)
		{
			string baseURL = baseURLOrNull;
			if (baseURL == null || System.Uri.IsWellFormedUriString(uri, System.UriKind.Absolute) || System.IO.Path.IsPathRooted(uri))
			{
				return uri;
			}
			if (System.Uri.IsWellFormedUriString(baseURL, System.UriKind.Absolute) && !new System.Uri(baseURL).IsFile)
			{
				return URLHelper.tryResolveURL(baseURL, uri);
			}
			string dir = System.IO.Path.GetDirectoryName(baseURL);
			return dir == null ? uri : System.IO.Path.Combine(dir, uri);
		}

		/// <summary>
		/// Reads exactly length bytes and closes the stream. It throws if the stream ends early,
		/// stays idle past the timeout, or ends with a different count.
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		static sbyte[] getBytes(InputStream @is, int length)
		{
			int createSize0 = length;
			if (createSize0 >= 0)
			{
			}
			else
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] a0 = new sbyte[createSize0];
			int totalReaded = 0;
			Stopper watch = new Stopper();
			while (totalReaded < length)
			{
				// Reads at most BLOCK_SIZE bytes per call; for example length 2500 reads 1024,
				// 1024, 452.
				int blockSize = java.lang.Math.min(BLOCK_SIZE, length - totalReaded);
				int readed = @is.read(a0, totalReaded, blockSize);
				if (readed == -1)
				{
					throw new IOException("No enough data in stream");
				}
				// A zero-byte read means no data yet; it retries until TIMEOUT (5000) elapses on
				// the stopwatch, which starts once before the loop and is never reset.
				if (readed == 0)
				{
					if (watch.getTime() < TIMEOUT)
					{
						continue;
					}
					throw new IOException("Connection Timeout");
				}
				else
				{
					totalReaded += readed;
				}
			}
			if (totalReaded != length)
			{
				throw new IOException("Too much data in the stream");
			}
			// The stream is closed only on success; on any exception above it stays open.
			@is.close();
			sbyte[] result = a0;
			return result;
		}

		public virtual string tryResolveURL(string @base, string child)
		{
			string result = URLHelper.tryResolveURL(@base, child);
			return result;
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			global::System.Object obj = global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			string result = global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}
