# After valgen: valgen has no binary fields, so the SchemaBinary field "data" of RSImage and
# RSChartImage is turned into a primitive "binary" field (SimpleVal.createBinary / asBinary,
# a "binary" typedef with the binary primitive hint in MetaSchemaRSClipboard).
# Run from the project root after generating: python3 schemas/binary-fields.py
import re
B = 'schema.runtime.datatypes.SchemaBinary'
for path, cls in [('003_elmevio/src/reportschema/base/RSImage.cs', 'RSImage'),
                  ('003_elmevio/src/reportschema/document/RSChartImage.cs', 'RSChartImage')]:
    s = open(path).read()
    if 'createBinary' in s:
        continue
    s = s.replace('private %s.Constr dataConstrOrNull;' % B,
                  'private schema.runtime.accessors.constructors.SimpleConstr dataConstrOrNull;')
    s = s.replace('owner.dataVal = owner.dataConstrOrNull.dispose();',
                  'owner.dataVal = owner.dataConstrOrNull.dispose().asBinary();')
    s = s.replace('owner.dataConstrOrNull = %s.constructor();' % B,
                  'owner.dataConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();')
    s = s.replace('result = owner.dataConstrOrNull.asUntyped();', 'result = owner.dataConstrOrNull;')
    s = s.replace('result = obj.getData();', 'result = new %s.FieldTraverser.DataTraverser(this);' % cls)
    m = re.search(r'\n      public class WidthTraverser .*?\n      }\n', s, re.S)
    trav = m.group(0).replace('WidthTraverser', 'DataTraverser').replace(
        'SimpleVal.createInt(owner.obj.getWidth())', 'SimpleVal.createBinary(owner.obj.getData())')
    s = s[:m.start()] + trav + s[m.start():]
    open(path, 'w').write(s)
path = '003_elmevio/src/reportschema/clipboard/MetaSchemaRSClipboard.cs'
s = open(path).read()
if '"binary"' not in s:
    s = s.replace('Field.create("data", "SchemaBinary",', 'Field.create("data", "binary",')
    anchor = '      defs = defs.put(primitive("boolean", schema.runtime.types.JavaSimpleTypeHint.createBoolean()));\n'
    s = s.replace(anchor, anchor + '      defs = defs.put(schema.runtime.types.TypeDef.create("binary", schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.createBinary()))), null));\n')
    open(path, 'w').write(s)
