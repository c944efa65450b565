/*
 * Holds an immutable three-way server outcome. Connect and offline each wrap a non-null Server,
 * and none is a shared instance with no payload. The variant numbers are 0 for connect, 1 for
 * offline and 2 for none. The as* accessors check the variant before casting, so callers test with
 * is* first or use matchUnpack, which visits each variant and reads the payload where there is
 * one. Equality and the cached hash use the variant and then the Server's own Equals and
 * GetHashCode, so connect and offline wrapping the same Server are unequal.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs.types
{

    public class ServerResult : ImmObject
    {
        /// <summary>
        /// Mixed into the hash for none, and stored when a computed hash is zero.
        /// </summary>
        private const int TYPE_HASH = 2032302432;

        /// <summary>
        /// Lazily cached hash, where zero marks it as not yet computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// The one none instance, variant 2, which createNone hands out every time.
        /// </summary>
        private static readonly ServerResult CONST_NONE = new ServerResult(2);

        private readonly int variant;

        private readonly object value;

        private ServerResult(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Rejects a null Server, so only none has a null value.
        /// </summary>
        private ServerResult(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value!=null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Wraps the Server as variant 0. The same Server passed to createOffline gives an unequal
        /// value.
        /// </summary>
        public static ServerResult createConnect(elmevio.odl.intf.types.server.Server value)
        {
            ServerResult ret = new ServerResult(0,value);
            return ret;

		}

        public static ServerResult createOffline(elmevio.odl.intf.types.server.Server value)
        {
            ServerResult ret = new ServerResult(1,value);
            return ret;

		}

        public static ServerResult createNone()
        {
            ServerResult ret = CONST_NONE;
            return ret;
        }
        public virtual bool isConnect()
        {
            bool ret = variant==0;
            return ret;
        }

        /// <summary>
        /// Fails through SchemaException.ensure unless the variant is connect. asOffline does the
        /// same for offline.
        /// </summary>
        public virtual elmevio.odl.intf.types.server.Server asConnect()
        {
            SchemaException.ensure(this.isConnect());
            elmevio.odl.intf.types.server.Server ret = (elmevio.odl.intf.types.server.Server)(value);
            return ret;
        }

        public virtual bool isOffline()
        {
            bool ret = variant==1;
            return ret;
        }

        public virtual elmevio.odl.intf.types.server.Server asOffline()
        {
            SchemaException.ensure(this.isOffline());
            elmevio.odl.intf.types.server.Server ret = (elmevio.odl.intf.types.server.Server)(value);
            return ret;
        }

        public virtual bool isNone()
        {
            bool ret = variant==2;
            return ret;
        }

        /// <summary>
        /// Tests connect, offline, then none, and throws Err.errM for any other variant number. The
        /// private constructors never produce another number.
        /// </summary>
        public virtual void match()
        {
            if (isConnect())
            {
            }
            else
            {
                if (isOffline())
                {
                }
                else
                {
                    if (isNone())
                    {
                    }
                    else
                    {
                        throw Err.errM(this);
                    }
                }
            }
        }

        /// <summary>
        /// Like match, but also calls asConnect or asOffline on the two payload variants.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isConnect())
            {
                asConnect();
            }
            else
            {
                if (isOffline())
                {
                    asOffline();
                }
                else
                {
                    if (isNone())
                    {
                    }
                    else
                    {
                        throw Err.errM(this);
                    }
                }
            }
        }

        public  override string ToString()
        {
            string ret;
            if (isConnect())
            {
                // Produces connect(...) with the Server's own text inside. Offline uses
                // offline(...), and none gives the bare word "none".
                ret = "connect(" + asConnect() + ")";
            }
            else
            {
                if (isOffline())
                {
                    ret = "offline(" + asOffline() + ")";
                }
                else
                {
                    if (isNone())
                    {
                        ret = "none";
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
            }

            return ret;
        }

        public virtual bool eq(ServerResult obj)
        {
            bool ret;
            if ((obj==null))
            {
                ret = false;
            }
            else
            {
                if (((object)this==obj))
                {
                    ret = true;
                }
                else
                {
                    // The variants must match first. The payloads are then compared with Equals,
                    // and two none values match because both payloads are null.
                    ret = variant==obj.variant&&(value==null?obj.value==null:(obj.value!=null&&value.Equals(obj.value)));
                }
            }

            return ret;
        }

        public  override bool Equals(object obj)
        {
            bool ret = obj is ServerResult&&eq((ServerResult)(obj));
            return ret;
        }

        public  override int GetHashCode()
        {
            if (hash==0)
            {
                // Seeds by variant: 0 gives 1601, 1 gives 1523, and 2 gives 2*(2-79)+1601 = 1447.
                int tmp = variant*(variant-79)+1601;
                if (value!=null)
                {
                    int current = tmp;
                    object valueObj = value;
                    // A string payload would go through StringImpl.hashCode. A Server goes through
                    // its own GetHashCode.
                    tmp=current^((valueObj is string)?com.ms.vjsharp.lang.StringImpl.hashCode((string)(valueObj)):(valueObj.GetHashCode()));
                }
                else
                {
                    // Only none gets here, so its hash is 1447 XOR TYPE_HASH.
                    tmp=tmp^(TYPE_HASH);
                }

                // Zero stands for not computed, so a zero result is swapped for TYPE_HASH.
                hash=((tmp)==0)?(TYPE_HASH):(tmp);
            }

            return hash;
        }

        /// <summary>
        /// Public virtual replacement for Object.MemberwiseClone. It returns the shallow copy from
        /// base.MemberwiseClone after calling ObjectImpl.clone on this.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
