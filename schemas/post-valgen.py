# Generation of the elmevio.reportschema* types, from the project root:
#   python3 ../shared/valgen/valgen -o OUT schemas/elmevio.reportschema*.vspec schemas/extern/*.vspec
#   (schemas/extern holds copies of other families' specs, not generated: only types in the
#   elmevio.reportschema namespaces are kept), move each file of OUT to 003_elmevio/src/reportschema/
#   (elmevio.reportschema), .../base (@base), .../clipboard, .../document, .../fileFormat or
#   .../repository by its namespace, then run
#   python3 schemas/post-valgen.py
# 1. valgen has no binary fields, so the SchemaBinary field "data" of RSImage and RSChartImage is
#    turned into a primitive "binary" field (SimpleVal.createBinary / asBinary, and a "binary"
#    typedef with the binary primitive hint in MetaSchemaRSClipboard).
# 2. The few extra statics that callers use beside the generated members (EXTRA below).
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

EXTRA = {
    '003_elmevio/src/reportschema/base/Underline.cs': [
        'public static readonly elmevio.reportschema.@base.Underline NONE = CONST_NONE;'],
    '003_elmevio/src/reportschema/base/Strike.cs': [
        'public static readonly elmevio.reportschema.@base.Strike NONE = CONST_NONE;'],
    '003_elmevio/src/reportschema/base/Shade.cs': [
        'public static readonly elmevio.reportschema.@base.Shade SOLID = CONST_SOME;'],
    '003_elmevio/src/reportschema/document/RSPageOrient.cs': [
        'public static readonly elmevio.reportschema.document.RSPageOrient PORTRAIT = CONST_PORTRAIT;'],
    '003_elmevio/src/reportschema/base/Length.cs': [
        'public static elmevio.reportschema.@base.Length createMM(double value) {\n      return create(value, "mm");\n    }'],
    '003_elmevio/src/reportschema/base/RSBorderLine.cs': [
        'public static elmevio.reportschema.@base.RSBorderLine createDefault() {\n      return create(elmevio.reportschema.@base.LineStyle.createNone(), elmevio.reportschema.@base.Length.create(0.0, "pt"), elmevio.reportschema.@base.Color.createTransparent());\n    }'],
}
for path, members in EXTRA.items():
    s = open(path).read()
    m = re.search(r'\n    public static [^\n]*\b(?:create|createNone|createPortrait)\(', s)
    for member in members:
        if member.split('(')[0].split('=')[0] in s:
            continue
        s = s[:m.start()] + '\n    ' + member + '\n' + s[m.start():]
    open(path, 'w').write(s)
