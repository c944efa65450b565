/*
 * Holds an immutable red, green and blue triple of ints with value equality and a cached hash.
 * create and the setR/setG/setB copy methods call the private constructor, and components are
 * stored as given with no range check on them, so negative or large values pass through. Each set
 * method builds a new instance in which its parameter replaces one component, and the other two
 * come from this instance. Equals narrows to eq, which compares the three components in turn.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.config;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.config
{
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RGBColor : ImmObject
    {
        
        private const int TYPE_HASH = 1719592630;
        
        /// <summary>
        /// Cached hash; 0 means not computed yet.
        /// </summary>
        private int hash;
        
        private readonly int r;
        
        private readonly int g;
        
        private readonly int b;
        
        private RGBColor([JavaFlags(16)] int r, [JavaFlags(16)] int g, 
                [JavaFlags(16)] int b)
        {
            // Zero so the first GetHashCode call computes and stores the hash.
            hash = 0;
            this.r = r;
            this.g = g;
            this.b = b;
        }
        
        [JavaFlags(9)]
        public static RGBColor create([JavaFlags(16)] int r, 
                [JavaFlags(16)] int g, [JavaFlags(16)] int b)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            RGBColor result = new RGBColor(r, g, b);
            return result;
        }
        
        [JavaFlags(17)]
        public virtual int getR()
        {
            int result = r;
            return result;
        }
        
        [JavaFlags(17)]
        public virtual int getG()
        {
            int result = g;
            return result;
        }
        
        [JavaFlags(17)]
        public virtual int getB()
        {
            int result = b;
            return result;
        }
        
        /// <summary>
        /// The parameter r shadows the field, so the new instance takes the new red value with this
        /// instance's g and b.
        /// </summary>
        [JavaFlags(17)]
        public virtual RGBColor setR([JavaFlags(16)] int r)
        {
            SchemaException.ensure(true);
            RGBColor result = new RGBColor(r, g, b);
            return result;
        }
        
        /// <summary>
        /// As setR: new green, current red and blue.
        /// </summary>
        [JavaFlags(17)]
        public virtual RGBColor setG([JavaFlags(16)] int g)
        {
            SchemaException.ensure(true);
            RGBColor result = new RGBColor(r, g, b);
            return result;
        }
        
        /// <summary>
        /// As setR: new blue, current red and green.
        /// </summary>
        [JavaFlags(17)]
        public virtual RGBColor setB([JavaFlags(16)] int b)
        {
            SchemaException.ensure(true);
            RGBColor result = new RGBColor(r, g, b);
            return result;
        }
        
        [JavaFlags(17)]
        public override bool Equals(object obj)
        {
            bool result = obj is RGBColor && eq((RGBColor)obj);
            return result;
        }
        
        [JavaFlags(17)]
        public virtual bool eq(RGBColor obj)
        {
            bool result;
            if ((obj == null))
            {
                result = false;
            }
            else
            {
                if ((this == obj))
                {
                    result = true;
                }
                else
                {
                    // Components are compared red, green, blue, stopping at the first mismatch.
                    result = RGBColor.eqR(this, obj) && RGBColor.eqG(this, obj) && RGBColor.eqB(
                                    this, obj);
                }
            }
            return result;
        }
        
        [JavaFlags(8)]
        private static bool eqR(RGBColor o1, RGBColor o2)
        {
            int arg1 = o1.getR();
            int arg2 = o2.getR();
            bool result = (arg1 == arg2);
            return result;
        }
        
        [JavaFlags(8)]
        private static bool eqG(RGBColor o1, RGBColor o2)
        {
            int arg1 = o1.getG();
            int arg2 = o2.getG();
            bool result = (arg1 == arg2);
            return result;
        }
        
        [JavaFlags(8)]
        private static bool eqB(RGBColor o1, RGBColor o2)
        {
            int arg1 = o1.getB();
            int arg2 = o2.getB();
            bool result = (arg1 == arg2);
            return result;
        }
        
        /// <summary>
        /// Produces text such as {r=255, g=0, b=128}, which RGBColors.ToString embeds for each
        /// element.
        /// </summary>
        [JavaFlags(17)]
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("r=");
            sb.append(getR());
            sb.append(", ");
            sb.append("g=");
            sb.append(getG());
            sb.append(", ");
            sb.append("b=");
            sb.append(getB());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        [JavaFlags(17)]
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h = TYPE_HASH;
                // Each component is offset by its own constant before the XOR, so the three
                // components do not enter the hash identically.
                h = (h ^ (r + -874699486));
                h = (h ^ (g + -874699497));
                h = (h ^ (b + -874699502));
                // 0 is replaced by TYPE_HASH so a computed hash is never mistaken for an empty
                // cache.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            int result = this.hash;
            return result;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
