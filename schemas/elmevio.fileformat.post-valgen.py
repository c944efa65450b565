# Run after valgen on the elmevio.fileformat specs, from the repository root:
#   python3 schemas/elmevio.fileformat.post-valgen.py 003_elmevio/src
# valgen has no binary fields: RSImage.data and RSChartImage.data are declared as string in the
# specs and turned here into schema.runtime.datatypes.SchemaBinary, and the ElmevioGrs holder gets
# the primitive typedef "binary" for them.
import re, sys
root = sys.argv[1]
SB = 'schema.runtime.datatypes.SchemaBinary'
for f in ['fileformat/types/base/RSImage.cs', 'fileformat/types/document/RSChartImage.cs']:
    p = root + '/' + f
    s = open(p).read()
    s = re.sub(r'\bstring data\b', SB + ' data', s)
    s = re.sub(r'\bstring data([12]) =', SB + r' data\1 =', s)
    s = s.replace('public virtual string getData()', 'public virtual %s getData()' % SB)
    s = s.replace('com.ms.vjsharp.lang.StringImpl.equals(data1, (object) data2)', 'data1.Equals(data2)')
    s = s.replace('com.ms.vjsharp.lang.StringImpl.hashCode(data)', 'data.GetHashCode()')
    s = s.replace('private string dataVal;', 'private %s dataVal;' % SB)
    s = s.replace('owner.dataConstrOrNull.dispose().asString()', 'owner.dataConstrOrNull.dispose().asBinary()')
    s = s.replace('SimpleVal.createString(owner.obj.getData())', 'SimpleVal.createBinary(owner.obj.getData())')
    s = s.replace('buffer.append(getData());', 'buffer.append((object) getData());')
    open(p, 'w').write(s)
p = root + '/fileformat/MetaSchemaElmevioGrs.cs'
s = open(p).read()
for t in ['RSImage', 'RSChartImage']:
    i = s.index('TypeDef.create("%s"' % t)
    j = s.index('null));', i)
    s = s[:i] + s[i:j].replace('Field.create("data", "string"', 'Field.create("data", "binary"') + s[j:]
if '"binary", schema' not in s:
    b = '      defs = defs.put(primitive("boolean", schema.runtime.types.JavaSimpleTypeHint.createBoolean()));\n'
    s = s.replace(b, b + '      defs = defs.put(schema.runtime.types.TypeDef.create("binary", schema.runtime.types.Type.createPrimitive(), '
                  'hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.createBinary()))), null));\n', 1)
open(p, 'w').write(s)
