/*
 * Carries the inputs of a chart edit command as an immutable record of a user id, an ER schema, a
 * UFNames value and a chart description. create and the setters require each argument to be
 * non-null through SchemaException.ensure, and each setter copies the other three fields into a
 * new command. Equality runs per-field helpers in declaration order, GetHashCode mixes the same
 * four fields so that equal commands hash alike, and ToString prints them in that order.
 */
using System;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;
using elmevio.ufn.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.logic.intf.types
{
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EditChartCmd : ImmObject
    {
        private const int TYPE_HASH = -153995066;
        /// <summary>
        /// Cached hash, computed on first use; zero means not yet computed.
        /// </summary>
        private int hash = 0;
        private readonly String userId;
        private readonly ERSchema schema;
        private readonly UFNames ufn;
        private readonly ChartDesc chart;
        /// <summary>
        /// Stores the arguments without checks; it is reached only through create and the setters,
        /// which validate first.
        /// </summary>
        private EditChartCmd(String userId, ERSchema schema, UFNames ufn, ChartDesc chart)
        {
            this.userId = userId;
            this.schema = schema;
            this.ufn = ufn;
            this.chart = chart;
        }
        
        /// <summary>
        /// Each argument is tested for null in the order userId, schema, ufn, chart before
        /// construction.
        /// </summary>
        public static EditChartCmd create(String userId, ERSchema schema, UFNames ufn, ChartDesc chart)
        {
            if((userId!=null?1:0)==0)
            {
                // The global:: prefix keeps the name schema from resolving to the field or
                // parameter of that name inside this class.
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            if((schema!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            if((ufn!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            if((chart!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            global::elmevio.logic.intf.types.EditChartCmd editChartCmd = new EditChartCmd(userId, schema, ufn, chart);
            return editChartCmd;
        }
        
        public virtual String getUserId()
        {
            String str = userId;
            return str;
        }
        
        public virtual ERSchema getSchema()
        {
            ERSchema eRSchema = this.schema;
            return eRSchema;
        }
        
        public virtual UFNames getUfn()
        {
            UFNames uFNames = this.ufn;
            return uFNames;
        }
        
        public virtual ChartDesc getChart()
        {
            ChartDesc chartDesc = chart;
            return chartDesc;
        }
        
        /// <summary>
        /// Returns a new command with only the user id replaced; this command stays unchanged and
        /// the copy starts with no cached hash.
        /// </summary>
        public virtual EditChartCmd setUserId(String userId)
        {
            if((userId!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            global::elmevio.logic.intf.types.EditChartCmd editChartCmd = new EditChartCmd(userId, this.schema, this.ufn, chart);
            return editChartCmd;
        }
        
        /// <summary>
        /// The parameter shadows the field here, so the argument goes into the new command while
        /// ufn and chart are carried over.
        /// </summary>
        public virtual EditChartCmd setSchema(ERSchema schema)
        {
            if((schema!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            global::elmevio.logic.intf.types.EditChartCmd editChartCmd = new EditChartCmd(userId, schema, this.ufn, chart);
            return editChartCmd;
        }
        
        public virtual EditChartCmd setUfn(UFNames ufn)
        {
            if((ufn!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            global::elmevio.logic.intf.types.EditChartCmd editChartCmd = new EditChartCmd(userId, this.schema, ufn, chart);
            return editChartCmd;
        }
        
        public virtual EditChartCmd setChart(ChartDesc chart)
        {
            if((chart!=null?1:0)==0)
            {
                global::schema.runtime.err.SchemaException.ensure((false?1:0)!=0);
            }
            global::elmevio.logic.intf.types.EditChartCmd editChartCmd = new EditChartCmd(userId, this.schema, this.ufn, chart);
            return editChartCmd;
        }
        
        public override bool Equals(Object obj)
        {
            bool flag;
            if(!(obj is EditChartCmd) || !eq((EditChartCmd)obj))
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
        /// Returns false for null and true for the same reference. Otherwise it compares userId,
        /// schema, ufn and chart in turn and stops at the first field that differs.
        /// </summary>
        public virtual bool eq(EditChartCmd obj)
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
                    if(!eqUserId(this, obj) || !eqSchema(this, obj) || !eqUfn(this, obj) || !eqChart(this, obj))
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
        /// Null equals only null; otherwise string Equals decides, and it is case-sensitive.
        /// </summary>
        private static bool eqUserId(EditChartCmd o1, EditChartCmd o2)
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
        
        private static bool eqSchema(EditChartCmd o1, EditChartCmd o2)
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
        /// Null equals only null; otherwise UFNames.eq decides. eqSchema and eqChart follow the
        /// same pattern with their own types.
        /// </summary>
        private static bool eqUfn(EditChartCmd o1, EditChartCmd o2)
        {
            UFNames ufn = o1.getUfn();
            UFNames ufn2 = o2.getUfn();
            bool flag;
            if(ufn==null)
            {
                if(ufn2==null)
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
                if(ufn2==null || !ufn.eq(ufn2))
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
        
        private static bool eqChart(EditChartCmd o1, EditChartCmd o2)
        {
            ChartDesc chart = o1.getChart();
            ChartDesc chart2 = o2.getChart();
            bool flag;
            if(chart==null)
            {
                if(chart2==null)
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
                if(chart2==null || !chart.eq(chart2))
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
        /// Produces {userId=..., schema=..., ufn=..., chart=...}, with the user id appended as text
        /// and the other values formatted by their own ToString.
        /// </summary>
        public override String ToString()
        {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("userId=");
            stringBuffer.append(getUserId());
            stringBuffer.append(", ");
            stringBuffer.append("schema=");
            stringBuffer.append((Object)getSchema());
            stringBuffer.append(", ");
            stringBuffer.append("ufn=");
            stringBuffer.append((Object)getUfn());
            stringBuffer.append(", ");
            stringBuffer.append("chart=");
            stringBuffer.append((Object)getChart());
            stringBuffer.append("}");
            String str = stringBuffer.ToString();
            return str;
        }
        
        /// <summary>
        /// Folds TYPE_HASH together with each field's hash plus a per-field constant using XOR. The
        /// user id is hashed with StringImpl.hashCode, so ids equal under eqUserId give the same
        /// value. No field is null-checked here, relying on the non-null rule of create and the
        /// setters.
        /// </summary>
        public override int GetHashCode()
        {
            int num;
            if(hash == 0)
            {
                num = TYPE_HASH;
                num ^= global::com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
                num ^= this.schema.GetHashCode() + 2062515953;
                num ^= this.ufn.GetHashCode() + 1227390125;
                num ^= chart.GetHashCode() + -1610668914;
                // Zero is replaced by TYPE_HASH so that the cache is never left looking
                // uncomputed.
                hash = (num!=0?num:TYPE_HASH);
            }
            return hash;
        }
        
        /// <summary>
        /// Public shallow copy from base.MemberwiseClone. The copy references the same schema,
        /// UFNames and chart objects and keeps any hash already cached; the ObjectImpl.clone result
        /// is discarded.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(4227076)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            Object @object = base.MemberwiseClone();
            return @object;
        }
    }
}
