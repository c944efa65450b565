/*
 * Lists seven spacing kinds as an immutable closed set, numbered 0 to 6 in order: noChanges,
 * single, oneAndAHalfLine, double, multiple, accurate and atLeast. Each create* method returns one
 * shared instance, so through the factories each kind exists once. The is* tests, match and
 * ToString all test the variant number. Equality and the hash depend on that number alone, so they
 * also hold for copies made through MemberwiseClone. Unlike the other types here, it carries no
 * payload and does not cache its hash.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs.types
{
    public class SpacingKind : ImmObject
    {
        /// <summary>
        /// XORed into every hash this type computes.
        /// </summary>
        private const int TYPE_HASH = -197369257;

        /// <summary>
        /// The seven shared instances, with variants 0 to 6, are built once during static
        /// initialisation of the class.
        /// </summary>
        private static readonly SpacingKind CONST_NOCHANGES = new SpacingKind(0);

        private static readonly SpacingKind CONST_SINGLE = new SpacingKind(1);

        private static readonly SpacingKind CONST_ONEANDAHALFLINE = new SpacingKind(2);

        private static readonly SpacingKind CONST_DOUBLE = new SpacingKind(3);

        private static readonly SpacingKind CONST_MULTIPLE = new SpacingKind(4);

        private static readonly SpacingKind CONST_ACCURATE = new SpacingKind(5);

        private static readonly SpacingKind CONST_ATLEAST = new SpacingKind(6);

        /// <summary>
        /// Position of the kind in the list, and the type's only state.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Private, so callers obtain kinds only from the seven create* methods or by cloning.
        /// </summary>
        private SpacingKind(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns the shared noChanges instance, so repeated calls give the same reference. The
        /// other create* methods work the same way.
        /// </summary>
        public static SpacingKind createNoChanges()
        {
            SpacingKind ret = CONST_NOCHANGES;
            return ret;
        }
        public static SpacingKind createSingle()
        {
            SpacingKind ret = CONST_SINGLE;
            return ret;
        }
        public static SpacingKind createOneAndAHalfLine()
        {
            SpacingKind ret = CONST_ONEANDAHALFLINE;
            return ret;
        }
        public static SpacingKind createDouble()
        {
            SpacingKind ret = CONST_DOUBLE;
            return ret;
        }
        public static SpacingKind createMultiple()
        {
            SpacingKind ret = CONST_MULTIPLE;
            return ret;
        }
        public static SpacingKind createAccurate()
        {
            SpacingKind ret = CONST_ACCURATE;
            return ret;
        }
        public static SpacingKind createAtLeast()
        {
            SpacingKind ret = CONST_ATLEAST;
            return ret;
        }
        /// <summary>
        /// Walks the kinds in order from 0 to 6 and does nothing for a known kind. It throws
        /// Err.errM for any other variant number.
        /// </summary>
        public virtual void match()
        {
            if (isNoChanges())
            {
            }
            else
            {
                if (isSingle())
                {
                }
                else
                {
                    if (isOneAndAHalfLine())
                    {
                    }
                    else
                    {
                        if (isDouble())
                        {
                        }
                        else
                        {
                            if (isMultiple())
                            {
                            }
                            else
                            {
                                if (isAccurate())
                                {
                                }
                                else
                                {
                                    if (isAtLeast())
                                    {
                                    }
                                    else
                                    {
                                        throw Err.errM(this);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public virtual bool isNoChanges()
        {
            bool ret = variant==0;
            return ret;
        }

        public virtual bool isSingle()
        {
            bool ret = variant==1;
            return ret;
        }

        public virtual bool isOneAndAHalfLine()
        {
            bool ret = variant==2;
            return ret;
        }

        public virtual bool isDouble()
        {
            bool ret = variant==3;
            return ret;
        }

        /// <summary>
        /// multiple is variant 4. The kind itself holds no multiplier value.
        /// </summary>
        public virtual bool isMultiple()
        {
            bool ret = variant==4;
            return ret;
        }

        public virtual bool isAccurate()
        {
            bool ret = variant==5;
            return ret;
        }

        public virtual bool isAtLeast()
        {
            bool ret = variant==6;
            return ret;
        }

        /// <summary>
        /// Returns the kind's name with a lowercase first letter, so variant 2 gives
        /// "oneAndAHalfLine". An unknown variant throws SchemaException.err.
        /// </summary>
        public  override string ToString()
        {
            string ret;
            if (isNoChanges())
            {
                ret = "noChanges";
            }
            else
            {
                if (isSingle())
                {
                    ret = "single";
                }
                else
                {
                    if (isOneAndAHalfLine())
                    {
                        ret = "oneAndAHalfLine";
                    }
                    else
                    {
                        if (isDouble())
                        {
                            ret = "double";
                        }
                        else
                        {
                            if (isMultiple())
                            {
                                ret = "multiple";
                            }
                            else
                            {
                                if (isAccurate())
                                {
                                    ret = "accurate";
                                }
                                else
                                {
                                    if (isAtLeast())
                                    {
                                        ret = "atLeast";
                                    }
                                    else
                                    {
                                        throw SchemaException.err();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Compares variant numbers only, so a clone equals its source. A null argument gives
        /// false.
        /// </summary>
        public virtual bool eq(SpacingKind obj)
        {
            bool ret;
            if ((obj==null))
            {
                ret = false;
            }
            else
            {
                ret = variant==obj.variant;
            }

            return ret;
        }

        public  override bool Equals(object obj)
        {
            bool ret = obj is SpacingKind&&eq((SpacingKind)(obj));
            return ret;
        }

        /// <summary>
        /// The ^ operator binds more loosely than +, so this is (variant*(variant-79)+1601) XOR
        /// TYPE_HASH. For example, single (1) gives 1523 XOR TYPE_HASH and double (3) gives
        /// 3*(-76)+1601 = 1373 XOR TYPE_HASH. The seed falls as the variant rises from 0 to 6, so
        /// the seven hashes differ.
        /// </summary>
        public  override int GetHashCode()
        {
            int ret = variant*(variant-79)+1601^TYPE_HASH;
            return ret;
        }

        /// <summary>
        /// Returns the shallow copy from base.MemberwiseClone after calling ObjectImpl.clone on
        /// this.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
