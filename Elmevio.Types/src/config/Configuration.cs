/*
 * Holds ten configuration parts (export paths, three histories, visual and toolbar flags, a
 * language string, a component config, a mode and colors) as an immutable value object. New
 * instances come only from create or from the set methods. Each of these checks its argument
 * against null with SchemaException.ensure and then calls the private constructor, so the ten
 * parts of an instance are never reassigned and every change yields a new Configuration. Equality
 * runs from Equals to eq, which compares each part through its own static helper. GetHashCode
 * mixes the parts' hashes and caches the result in hash, the only non-readonly instance field.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace elmevio.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Configuration : ImmObject
	{
		/// <summary>
		/// Fixed seed for GetHashCode and the value stored instead of a computed 0, so the cache
		/// marker in hash stays unambiguous.
		/// </summary>
		private const int TYPE_HASH = -1563253546;
		/// <summary>
		/// Lazily filled hash cache where 0 means not yet computed; it is the only field written
		/// after construction.
		/// </summary>
		private int hash;

		/// <summary>
		/// All ten parts are readonly and set once in the constructor, which is what lets the
		/// cached hash stay valid for the life of the instance.
		/// </summary>
		private readonly ExportPaths exportPaths;
		private readonly GrsHistory grsHistory;
		private readonly FSPathHistory ufsHistory;
		private readonly ServerHistory serverHistory;
		private readonly VisualFlags visualFlags;
		private readonly ToolbarFlags toolbarFlags;
		private readonly String lang;
		private readonly UFSCompConfig ufsCompConfig;
		private readonly ConfigMode mode;
		private readonly RGBColors colors;


		// --------------------------------------------------------------------
		private Configuration(ExportPaths exportPaths,
				GrsHistory grsHistory, FSPathHistory ufsHistory,
				ServerHistory serverHistory, VisualFlags visualFlags,
				ToolbarFlags toolbarFlags, String lang, UFSCompConfig ufsCompConfig,
				ConfigMode mode, RGBColors colors)
		{

			// A fresh instance, including one returned by a set method, starts with no cached
			// hash, so it never reuses the hash of the instance it was derived from.
			this.hash = 0;
			this.exportPaths = exportPaths;
			this.grsHistory = grsHistory;
			this.ufsHistory = ufsHistory;
			this.serverHistory = serverHistory;
			this.visualFlags = visualFlags;
			this.toolbarFlags = toolbarFlags;
			this.lang = lang;
			this.ufsCompConfig = ufsCompConfig;
			this.mode = mode;
			this.colors = colors;
		}

		// --------------------------------------------------------------------
		public static Configuration create (ExportPaths exportPaths,
				GrsHistory grsHistory, FSPathHistory ufsHistory,
				ServerHistory serverHistory, VisualFlags visualFlags,
				ToolbarFlags toolbarFlags, String lang, UFSCompConfig ufsCompConfig,
				ConfigMode mode, RGBColors colors)
		{

			// Every argument goes through SchemaException.ensure against null before construction,
			// and GetHashCode later dereferences these fields without null checks.
			SchemaException.ensure(exportPaths != null);
			SchemaException.ensure(grsHistory != null);
			SchemaException.ensure(ufsHistory != null);
			SchemaException.ensure(serverHistory != null);
			SchemaException.ensure(visualFlags != null);
			SchemaException.ensure(toolbarFlags != null);
			SchemaException.ensure(lang != null);
			SchemaException.ensure(ufsCompConfig != null);
			SchemaException.ensure(mode != null);
			SchemaException.ensure(colors != null);

			// Arguments are passed in the constructor's declared order; several share no type, but
			// swapping two of the same type, such as both history arguments, would compile
			// silently.
			return new Configuration(exportPaths, grsHistory, ufsHistory,
				serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig,  mode,
				colors);
		}

		// --------------------------------------------------------------------
		public virtual ExportPaths getExportPaths()
		{
			// The getters return the stored reference directly, and eq, ToString and the eq
			// helpers read the parts only through them.
			return exportPaths;
		}

		// --------------------------------------------------------------------
		public virtual GrsHistory getGrsHistory()
		{
			return grsHistory;
		}

		// --------------------------------------------------------------------
		public virtual FSPathHistory getUfsHistory()
		{
			return ufsHistory;
		}

		// --------------------------------------------------------------------
		public virtual ServerHistory getServerHistory()
		{
			return serverHistory;
		}

		// --------------------------------------------------------------------
		public virtual VisualFlags getVisualFlags()
		{
			return visualFlags;
		}

		// --------------------------------------------------------------------
		public virtual ToolbarFlags getToolbarFlags()
		{
			return toolbarFlags;
		}

		// --------------------------------------------------------------------
		public virtual String getLang()
		{
			return lang;
		}

		// --------------------------------------------------------------------
		public virtual UFSCompConfig getUfsCompConfig()
		{
			return ufsCompConfig;
		}

		// --------------------------------------------------------------------
		public virtual ConfigMode getMode()
		{
			return mode;
		}

		// --------------------------------------------------------------------
		public virtual RGBColors getColors()
		{
			return colors;
		}

		// --------------------------------------------------------------------
		public virtual Configuration setExportPaths(ExportPaths exportPaths)
		{
			// Each set method validates just its own argument and passes the other nine current
			// fields through unchanged, leaving this instance untouched. For example,
			// config.setLang(x) returns a new object that differs from config only in lang.
			SchemaException.ensure(exportPaths != null);

			return new Configuration(exportPaths, grsHistory, ufsHistory,
				serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig,  mode,
				colors);
		}

		// --------------------------------------------------------------------
		public virtual Configuration setGrsHistory(GrsHistory grsHistory)
		{
			SchemaException.ensure(grsHistory != null);

			return new Configuration(exportPaths, grsHistory, ufsHistory,
				serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig,  mode,
				colors);
		}

		// --------------------------------------------------------------------
		public virtual Configuration setUfsHistory(FSPathHistory ufsHistory)
		{
			SchemaException.ensure(ufsHistory != null);

			return new Configuration(exportPaths, grsHistory, ufsHistory,
				serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig,  mode,
				colors);
		}

		// --------------------------------------------------------------------
		public virtual Configuration setServerHistory(ServerHistory serverHistory)
		{
			SchemaException.ensure(serverHistory != null);

			return new Configuration(exportPaths, grsHistory, ufsHistory,
				serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig,  mode,
				colors);
		}

		// --------------------------------------------------------------------
		public virtual Configuration setVisualFlags(VisualFlags visualFlags)
		{
			SchemaException.ensure(visualFlags != null);

			return new Configuration(exportPaths, grsHistory, ufsHistory,
				serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig,  mode,
				colors);
		}

		// --------------------------------------------------------------------
		public virtual Configuration setToolbarFlags(ToolbarFlags toolbarFlags)
		{
			SchemaException.ensure(toolbarFlags != null);

			return new Configuration(exportPaths, grsHistory, ufsHistory,
				serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig,  mode,
				colors);
		}

		// --------------------------------------------------------------------
		public virtual Configuration setLang(String lang)
		{
			SchemaException.ensure(lang != null);

			return new Configuration(exportPaths, grsHistory, ufsHistory,
				serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig,  mode,
				colors);
		}

		// --------------------------------------------------------------------
		public virtual Configuration setUfsCompConfig(UFSCompConfig ufsCompConfig)
		{
			SchemaException.ensure(ufsCompConfig != null);

			return new Configuration(exportPaths, grsHistory, ufsHistory,
				serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig,  mode,
				colors);
		}

		// --------------------------------------------------------------------
		public virtual Configuration setMode(ConfigMode mode)
		{
			SchemaException.ensure(mode != null);

			return new Configuration(exportPaths, grsHistory, ufsHistory,
				serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig,  mode,
				colors);
		}

		// --------------------------------------------------------------------
		public virtual Configuration setColors(RGBColors colors)
		{
			SchemaException.ensure(colors != null);

			return new Configuration(exportPaths, grsHistory, ufsHistory,
				serverHistory, visualFlags, toolbarFlags, lang, ufsCompConfig,  mode,
				colors);
		}

		// --------------------------------------------------------------------
		public override bool Equals(Object obj)
		{
			// A non-Configuration or null argument fails the is test and returns false without
			// reaching eq.
			return obj is Configuration && (this.eq((Configuration)obj));
		}

		// --------------------------------------------------------------------
		public virtual bool eq(Configuration obj)
		{
			// A null argument gives false. The same reference gives true without any field
			// comparison. Otherwise the ten helpers run in field order and stop at the first part
			// that differs.
			return (obj != null
					&& ((Object)this == (Object)obj
						|| (Configuration.eqExportPaths(this, obj)
						&& Configuration.eqGrsHistory(this, obj)
						&& Configuration.eqUfsHistory(this, obj)
						&& Configuration.eqServerHistory(this, obj)
						&& Configuration.eqVisualFlags(this, obj)
						&& Configuration.eqToolbarFlags(this, obj)
						&& Configuration.eqLang(this, obj)
						&& Configuration.eqUfsCompConfig(this, obj)
						&& Configuration.eqMode(this, obj)
						&& Configuration.eqColors(this, obj))));
		}

		// --------------------------------------------------------------------
		private static bool eqExportPaths(Configuration o1, Configuration o2)
		{
			// The helpers tolerate null on either side, treating two nulls as equal and one null
			// as unequal, although create and the set methods check every part against null first.
			ExportPaths attr1 = o1.getExportPaths();
			ExportPaths attr2 = o2.getExportPaths();
			return (attr1 == null ? attr2 == null :
				(attr2 != null && attr1.eq(attr2)));
		}

		// --------------------------------------------------------------------
		private static bool eqGrsHistory(Configuration o1, Configuration o2)
		{
			GrsHistory attr1 = o1.getGrsHistory();
			GrsHistory attr2 = o2.getGrsHistory();
			return (attr1 == null ? attr2 == null :
				(attr2 != null && attr1.eq(attr2)));
		}

		// --------------------------------------------------------------------
		private static bool eqUfsHistory(Configuration o1, Configuration o2)
		{
			FSPathHistory attr1 = o1.getUfsHistory();
			FSPathHistory attr2 = o2.getUfsHistory();
			return (attr1 == null ? attr2 == null :
				(attr2 != null && attr1.eq(attr2)));
		}

		// --------------------------------------------------------------------
		private static bool eqServerHistory(Configuration o1, Configuration o2)
		{
			ServerHistory attr1 = o1.getServerHistory();
			ServerHistory attr2 = o2.getServerHistory();
			return (attr1 == null ? attr2 == null :
				(attr2 != null && attr1.eq(attr2)));
		}

		// --------------------------------------------------------------------
		private static bool eqVisualFlags(Configuration o1, Configuration o2)
		{
			VisualFlags attr1 = o1.getVisualFlags();
			VisualFlags attr2 = o2.getVisualFlags();
			return (attr1 == null ? attr2 == null :
				(attr2 != null && attr1.eq(attr2)));
		}

		// --------------------------------------------------------------------
		private static bool eqToolbarFlags(Configuration o1, Configuration o2)
		{
			ToolbarFlags attr1 = o1.getToolbarFlags();
			ToolbarFlags attr2 = o2.getToolbarFlags();
			return (attr1 == null ? attr2 == null :
				(attr2 != null && attr1.eq(attr2)));
		}

		// --------------------------------------------------------------------
		private static bool eqLang(Configuration o1, Configuration o2)
		{
			// lang is a plain String, so it is compared with Equals, an ordinal, case-sensitive
			// comparison, rather than with an eq method like the other parts.
			String attr1 = o1.getLang();
			String attr2 = o2.getLang();
			return (attr1 == null ? attr2 == null :
				(attr2 != null && attr1.Equals(attr2)));
		}

		// --------------------------------------------------------------------
		private static bool eqUfsCompConfig(Configuration o1, Configuration o2)
		{
			UFSCompConfig attr1 = o1.getUfsCompConfig();
			UFSCompConfig attr2 = o2.getUfsCompConfig();
			return (attr1 == null ? attr2 == null :
				(attr2 != null && attr1.eq(attr2)));
		}

		// --------------------------------------------------------------------
		private static bool eqMode(Configuration o1, Configuration o2)
		{
			ConfigMode attr1 = o1.getMode();
			ConfigMode attr2 = o2.getMode();
			return (attr1 == null ? attr2 == null :
				(attr2 != null && attr1.eq(attr2)));
		}

		// --------------------------------------------------------------------
		private static bool eqColors(Configuration o1, Configuration o2)
		{
			RGBColors attr1 = o1.getColors();
			RGBColors attr2 = o2.getColors();
			return (attr1 == null ? attr2 == null :
				(attr2 != null && attr1.eq(attr2)));
		}

		// --------------------------------------------------------------------
		public override String ToString()
		{
			// Produces {exportPaths=..., grsHistory=..., ufsHistory=..., serverHistory=...,
			// visualFlags=..., toolbarFlags=..., lang=..., ufsCompConfig=..., mode=...,
			// colors=...} in declaration order, separated by ", ".
			java.lang.StringBuffer buff = new java.lang.StringBuffer();
			buff.append("{");
			buff.append("exportPaths=");
			// The cast to Object selects the append overload that takes an object, so each part is
			// rendered by its own string conversion.
			buff.append((Object)getExportPaths());
			buff.append(", ");
			buff.append("grsHistory=");
			buff.append((Object)getGrsHistory());
			buff.append(", ");
			buff.append("ufsHistory=");
			buff.append((Object)getUfsHistory());
			buff.append(", ");
			buff.append("serverHistory=");
			buff.append((Object)getServerHistory());
			buff.append(", ");
			buff.append("visualFlags=");
			buff.append((Object)getVisualFlags());
			buff.append(", ");
			buff.append("toolbarFlags=");
			buff.append((Object)getToolbarFlags());
			buff.append(", ");
			buff.append("lang=");
			// lang is already a String, so it goes through append without the cast used for the
			// other parts.
			buff.append(getLang());
			buff.append(", ");
			buff.append("ufsCompConfig=");
			buff.append((Object)getUfsCompConfig());
			buff.append(", ");
			buff.append("mode=");
			buff.append((Object)getMode());
			buff.append(", ");
			buff.append("colors=");
			buff.append((Object)getColors());
			buff.append("}");
			return buff.ToString();
		}

		// --------------------------------------------------------------------
		public override int GetHashCode()
		{
			// The hash is computed once on the first call, and later calls return the cached value
			// directly.
			if (hash == 0) {
				int h = TYPE_HASH;
				// Each part's hash is offset by its own constant before the XOR, so two parts with
				// equal hashes do not cancel each other out. The additions wrap around on overflow
				// in C#'s default unchecked context.
				h ^= (exportPaths.GetHashCode() + 1682134602);
				h ^= (grsHistory.GetHashCode() + 399423452);
				h ^= (ufsHistory.GetHashCode() + -2137148542);
				h ^= (serverHistory.GetHashCode() + -1061304191);
				h ^= (visualFlags.GetHashCode() + -1849620521);
				h ^= (toolbarFlags.GetHashCode() + 2009756956);
				// lang is hashed through StringImpl.hashCode instead of GetHashCode, so its
				// contribution comes from that function.
				h ^= (StringImpl.hashCode(lang) + -605884610);
				h ^= (ufsCompConfig.GetHashCode() + 1441069443);
				h ^= (mode.GetHashCode() + -605841677);
				h ^= (colors.GetHashCode() + 1615660736);
				// A combined value of exactly 0 would be indistinguishable from "not computed" and
				// recomputed on every call. It is replaced by TYPE_HASH, so such an instance
				// hashes to TYPE_HASH instead.
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}

		// --------------------------------------------------------------------
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone is called on this instance first, and its result is discarded. The
			// object returned is the shallow copy from base.MemberwiseClone, which shares the same
			// part references and carries the same cached hash. That hash stays correct because
			// the parts are identical.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
