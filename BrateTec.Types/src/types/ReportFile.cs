/*
 * Represents a tagged union with three cases: initial (tag 0, no payload), buildIn (tag 1, an int
 * boxed as java.lang.Integer) and user (tag 2, a String). Values are built only through the static
 * factories, and createInitial always returns one shared instance while the others allocate a new
 * one. Callers test the case with an is method and read the payload with the matching as method,
 * which fails through SchemaException.ensure when the case is wrong. Equality and hashing combine
 * the tag with the payload, and match and matchUnpack walk the cases and throw for any other tag.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace BrateTec.types {
	#pragma warning disable 626

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ReportFile : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -370548496;

		private int hash;

		/// <summary>
		/// Single shared instance returned by every createInitial call, so initial values are
		/// reference-equal.
		/// </summary>
		private static readonly BrateTec.types.ReportFile CONST_INITIAL = new BrateTec.types.ReportFile(0);

		/// <summary>
		/// Case tag: 0 is initial, 1 is buildIn and 2 is user. It decides how value is read.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		private ReportFile(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// This payload constructor refuses null, so createUser(null) fails here, and only the
		/// initial case holds a null value.
		/// </summary>
		private ReportFile(int variant, object value) {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static BrateTec.types.ReportFile createInitial() {
			BrateTec.types.ReportFile tmpr = ReportFile.CONST_INITIAL;
			return tmpr;
		}

		public static BrateTec.types.ReportFile createBuildIn(int value) {
			ReportFile obj = new ReportFile(1, new java.lang.Integer(value));
			return obj;
		}

		public static BrateTec.types.ReportFile createUser(String value) {
			ReportFile obj = new ReportFile(2, value);
			return obj;
		}

		public virtual bool isInitial() {
			bool rcvr = this.variant == 0;
			return rcvr;
		}

		public virtual bool isBuildIn() {
			bool rcvr = this.variant == 1;
			return rcvr;
		}

		public virtual int asBuildIn() {
			SchemaException.ensure(this.isBuildIn());
			// The cast holds because createBuildIn is the only path that sets tag 1, and it always
			// boxes the int as an Integer.
			int rcvr = ((java.lang.Integer)this.value).intValue();
			return rcvr;
		}

		public virtual bool isUser() {
			bool rcvr = this.variant == 2;
			return rcvr;
		}

		public virtual String asUser() {
			SchemaException.ensure(this.isUser());
			String v = (String)this.value;
			return v;
		}

		/// <summary>
		/// Checks only that the tag is one of the three known cases and throws Err.errM otherwise,
		/// without reading the payload.
		/// </summary>
		public virtual void match() {
			if (this.isInitial()) {
				return;
			}
			if (!this.isBuildIn()) {
				if (!this.isUser()) {
					throw Err.errM(this);
				}
			}
		}

		/// <summary>
		/// Like match, but it also reads the payload through the as methods, so the tag check and
		/// the cast both run.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isInitial()) {
				return;
			}
			if (this.isBuildIn()) {
				this.asBuildIn();
			} else if (this.isUser()) {
				this.asUser();
			} else {
				throw Err.errM(this);
			}
		}

		public override String ToString() {
			String text;
			if (this.isInitial()) {
				text = "initial";
			} else if (this.isBuildIn()) {
				// Example: createBuildIn(5) prints as buildIn(5), and createUser("a") prints as
				// user(a).
				text = new java.lang.StringBuffer().@append(new java.lang.StringBuffer().@append("buildIn(").@append(this.asBuildIn()).ToString()).@append(")").ToString();
			} else {
				if (!this.isUser()) {
					throw SchemaException.err();
				}
				text = new java.lang.StringBuffer().@append(new java.lang.StringBuffer().@append("user(").@append(this.asUser()).ToString()).@append(")").ToString();
			}
			return text;
		}

		public virtual bool eq(BrateTec.types.ReportFile obj) {
			bool rcvr;
			if (obj == null) {
				rcvr = false;
			} else if (this == obj) {
				rcvr = true;
			} else {
				// Tags must match and payloads are compared with Equals, so two separate
				// createBuildIn(3) values are equal.
				rcvr = (this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value))));
				return rcvr;
			}
			return rcvr;
		}

		public override bool Equals(object obj) {
			bool rcvr = obj is BrateTec.types.ReportFile && this.eq((BrateTec.types.ReportFile)obj);
			return rcvr;
		}

		public override int GetHashCode() {
			if (this.hash == 0) {
				// Tag seed: tag 0 gives 1601, tag 1 gives 1523 and tag 2 gives 1447, so cases
				// whose payloads hash alike still start from different values.
				int num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					Object obj = this.value;
					int valueHash;
					if (obj is String) {
						// Strings are hashed with StringImpl.hashCode instead of the .NET
						// GetHashCode.
						valueHash = StringImpl.hashCode((String)obj);
					} else {
						valueHash = obj.GetHashCode();
					}
					num ^= valueHash;
				} else {
					// Only the initial case reaches this branch, which gives 1601 XOR TYPE_HASH.
					num ^= TYPE_HASH;
				}
				this.hash = ((num == 0) ? TYPE_HASH : num);
			}
			int rcvr = this.hash;
			return rcvr;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			object tmpr = base.MemberwiseClone();
			return tmpr;
		}
	}
}
