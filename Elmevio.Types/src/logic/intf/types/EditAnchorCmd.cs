/*
 * Carries the inputs of an anchor edit command as an immutable record: a user id, the anchor data,
 * the style for new elements and the ER schema. create and each setter require their argument to
 * be non-null through SchemaException.ensure. Each setter returns a new command with one field
 * replaced and the other three reused. eq compares the four fields in order through per-field
 * helpers, GetHashCode combines the same four fields so that equal commands hash alike, and
 * ToString lists them in that order.
 */
using System;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types
{
    /// <summary>
    /// All four fields are readonly; only the lazily computed hash is written after construction.
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EditAnchorCmd : ImmObject
    {
        private const int TYPE_HASH = -2101519557;
        /// <summary>
        /// Cached hash; zero means not yet computed.
        /// </summary>
        private int hash = 0;
        private readonly String userId;
        private readonly RSAnchorData anchor;
        private readonly NewElemStyle style;
        private readonly ERSchema schema;
        /// <summary>
        /// Stores the arguments as given without checks. Only create and the setters call it, and
        /// they check first.
        /// </summary>
        private EditAnchorCmd(String userId, RSAnchorData anchor, NewElemStyle style, ERSchema schema)
        {
            this.userId = userId;
            this.anchor = anchor;
            this.style = style;
            this.schema = schema;
        }
        
        /// <summary>
        /// Each of the four arguments is checked for null in parameter order before the command is
        /// built.
        /// </summary>
        public static EditAnchorCmd create(String userId, RSAnchorData anchor, NewElemStyle style, ERSchema schema)
        {
            if((userId!=null?1:0)==0)
            {
                // The global:: prefix is needed because inside this class the simple name schema
                // resolves to the field or parameter of that name, not to the namespace.
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            if((anchor!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            if((style!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            if((schema!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            global::elmevio.logic.intf.types.EditAnchorCmd editAnchorCmd = new EditAnchorCmd(userId, anchor, style, schema);
            return editAnchorCmd;
        }
        
        public virtual String getUserId()
        {
            String str = userId;
            return str;
        }
        
        public virtual RSAnchorData getAnchor()
        {
            RSAnchorData rSAnchorData = anchor;
            return rSAnchorData;
        }
        
        public virtual NewElemStyle getStyle()
        {
            NewElemStyle newElemStyle = style;
            return newElemStyle;
        }
        
        public virtual ERSchema getSchema()
        {
            ERSchema eRSchema = this.schema;
            return eRSchema;
        }
        
        /// <summary>
        /// Returns a new command that shares anchor, style and schema with this one. This command
        /// is left unchanged, and the new one computes its own hash.
        /// </summary>
        public virtual EditAnchorCmd setUserId(String userId)
        {
            if((userId!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            global::elmevio.logic.intf.types.EditAnchorCmd editAnchorCmd = new EditAnchorCmd(userId, anchor, style, this.schema);
            return editAnchorCmd;
        }
        
        public virtual EditAnchorCmd setAnchor(RSAnchorData anchor)
        {
            if((anchor!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            global::elmevio.logic.intf.types.EditAnchorCmd editAnchorCmd = new EditAnchorCmd(userId, anchor, style, this.schema);
            return editAnchorCmd;
        }
        
        public virtual EditAnchorCmd setStyle(NewElemStyle style)
        {
            if((style!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            global::elmevio.logic.intf.types.EditAnchorCmd editAnchorCmd = new EditAnchorCmd(userId, anchor, style, this.schema);
            return editAnchorCmd;
        }
        
        /// <summary>
        /// Here the parameter shadows the schema field, so the new command takes the argument,
        /// while the other setters carry over this.schema.
        /// </summary>
        public virtual EditAnchorCmd setSchema(ERSchema schema)
        {
            if((schema!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            global::elmevio.logic.intf.types.EditAnchorCmd editAnchorCmd = new EditAnchorCmd(userId, anchor, style, schema);
            return editAnchorCmd;
        }
        
        public override bool Equals(Object obj)
        {
            bool flag;
            if(!(obj is EditAnchorCmd) || !eq((EditAnchorCmd)obj))
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
            return flag;
        }
        
        /// <summary>
        /// Compares userId, anchor, style and schema in that order and stops at the first mismatch.
        /// A reference match returns true without reading any fields, and a null argument returns
        /// false.
        /// </summary>
        public virtual bool eq(EditAnchorCmd obj)
        {
            bool flag;
            if(obj==null)
            {
                flag = false;
            }
            else
            {
                if(this==obj)
                {
                    flag = true;
                }
                else
                {
                    if(!eqUserId(this, obj) || !eqAnchor(this, obj) || !eqStyle(this, obj) || !eqSchema(this, obj))
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }
        
        /// <summary>
        /// Null equals only null; otherwise string Equals decides, so ids that differ only in case
        /// count as different.
        /// </summary>
        private static bool eqUserId(EditAnchorCmd o1, EditAnchorCmd o2)
        {
            String userId = o1.getUserId();
            String userId2 = o2.getUserId();
            bool flag;
            if(userId==null)
            {
                if(userId2==null)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            else
            {
                if(userId2==null || !userId.Equals((Object)userId2))
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            return flag;
        }
        
        /// <summary>
        /// Applies the same null rule, then RSAnchorData.eq. eqStyle and eqSchema below follow this
        /// pattern with their own eq methods.
        /// </summary>
        private static bool eqAnchor(EditAnchorCmd o1, EditAnchorCmd o2)
        {
            RSAnchorData anchor = o1.getAnchor();
            RSAnchorData anchor2 = o2.getAnchor();
            bool flag;
            if(anchor==null)
            {
                if(anchor2==null)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            else
            {
                if(anchor2==null || !anchor.eq(anchor2))
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            return flag;
        }
        
        private static bool eqStyle(EditAnchorCmd o1, EditAnchorCmd o2)
        {
            NewElemStyle style = o1.getStyle();
            NewElemStyle style2 = o2.getStyle();
            bool flag;
            if(style==null)
            {
                if(style2==null)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            else
            {
                if(style2==null || !style.eq(style2))
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            return flag;
        }
        
        private static bool eqSchema(EditAnchorCmd o1, EditAnchorCmd o2)
        {
            ERSchema schema = o1.getSchema();
            ERSchema schema2 = o2.getSchema();
            bool flag;
            if(schema==null)
            {
                if(schema2==null)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            else
            {
                if(schema2==null || !schema.eq(schema2))
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            return flag;
        }
        
        /// <summary>
        /// Produces {userId=..., anchor=..., style=..., schema=...}. The user id is appended as
        /// plain text, and each other value is formatted by its own ToString.
        /// </summary>
        public override String ToString()
        {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("userId=");
            stringBuffer.append(getUserId());
            stringBuffer.append(", ");
            stringBuffer.append("anchor=");
            stringBuffer.append((Object)getAnchor());
            stringBuffer.append(", ");
            stringBuffer.append("style=");
            stringBuffer.append((Object)getStyle());
            stringBuffer.append(", ");
            stringBuffer.append("schema=");
            stringBuffer.append((Object)getSchema());
            stringBuffer.append("}");
            String str = stringBuffer.ToString();
            return str;
        }
        
        /// <summary>
        /// Starts at TYPE_HASH and XORs in each field's hash plus a per-field constant. The user id
        /// uses StringImpl.hashCode, which gives equal strings equal values and so agrees with
        /// eqUserId. The fields are dereferenced without null checks, relying on the non-null rule
        /// of create and the setters.
        /// </summary>
        public override int GetHashCode()
        {
            int num;
            if(hash == 0)
            {
                num = TYPE_HASH;
                num ^= global::com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
                num ^= anchor.GetHashCode() + 1557203973;
                num ^= style.GetHashCode() + -1595512223;
                num ^= this.schema.GetHashCode() + 2062515953;
                // A zero result is stored as TYPE_HASH so that the cache does not look empty and
                // trigger recomputation on every call.
                hash = (num!=0?num:TYPE_HASH);
            }
            return hash;
        }
        
        /// <summary>
        /// Public shallow copy through base.MemberwiseClone. The copy shares all four field objects
        /// and any hash already cached; the result of ObjectImpl.clone is not used.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual Object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            Object @object = base.MemberwiseClone();
            return @object;
        }
    }
}
