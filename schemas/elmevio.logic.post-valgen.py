# Run from the project root after valgen has generated schemas/elmevio.logic.intf.types.cmds.vspec
# and schemas/elmevio.logic.intf.appliers.vspec:   python3 schemas/elmevio.logic.post-valgen.py
# valgen writes no model manipulators, so this appends to each command variant the hand-written
# nested MM (takes a whole command), MMIntf (one method per label, a record payload given by its
# fields) and MMConv (turns one view into the other), as the appliers and their callers use them.
import re
cap = lambda l: l[0].upper() + l[1:]
MMTEMPLATE = '''
    // Hand-written (not generated, appended by schemas/elmevio.logic.post-valgen.py): the
    // model-manipulator views of this command. MM takes a whole command; MMIntf has one method per
    // label, a record payload given by its fields; MMConv turns one view into the other.
    public interface MM {
      void invoke(%(full)s cmd);
    }

    public interface MMIntf {
%(intf)s
    }

    public class MMConv {
      public static %(N)s.MMIntf asIntf(%(N)s.MM mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToIntf(mm);
      }

      public static %(N)s.MM asSimple(%(N)s.MMIntf mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToSimple(mm);
      }

      private class ToIntf : %(N)s.MMIntf {
        private readonly %(N)s.MM mm;

        public ToIntf(%(N)s.MM mm) {
          this.mm = mm;
        }
%(tointf)s
      }

      private class ToSimple : %(N)s.MM {
        private readonly %(N)s.MMIntf mm;

        public ToSimple(%(N)s.MMIntf mm) {
          this.mm = mm;
        }

        public virtual void invoke(%(full)s cmd) {
%(disp)s
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }
      }
    }
'''
def split_params(p):
    out=[]; d=0; cur=''
    for ch in p:
        if ch in '<(': d+=1
        if ch in '>)': d-=1
        if ch==',' and d==0: out.append(cur); cur=''
        else: cur+=ch
    if cur.strip(): out.append(cur)
    return [tuple(' '.join(x.split()).rsplit(' ',1)) for x in out]
def labels(s):
    info = []
    for m in re.finditer(r'public static [\w.@]+ create(\w+)\(([^)]*)\)', s):
        C = m.group(1); l = C[0].lower() + C[1:]
        if re.search(r'public static [\w.@]+ mk%s\(' % C, s): info.append((l, 'rec:', None))
        elif m.group(2).strip(): info.append((l, 'direct', None))
        else: info.append((l, None, None))
    return info

def post(path, name, ns, info):
    s=open(path).read()
    if 'interface MMIntf' in s: return
    full=ns+'.'+name
    intf=[]; toi=[]; disp=[]
    for i,(l,kind,ps) in enumerate(info):
        C=cap(l)
        if not kind:
            sig=''; call='mm.invoke(create%s());'%C; args=''
        elif kind=='direct':
            m=re.search(r'public static [\w.@]+ create%s\(([^)]*)\)'%C, s)
            sig=m.group(1); call='mm.invoke(create%s(value));'%C; args='cmd.as%s()'%C
            sig=' '.join(sig.split())
        else:
            m=re.search(r'public static [\w.@]+ mk%s\(([^)]*)\)'%C, s)
            sig=' '.join(m.group(1).split()); pp=split_params(sig)
            call='mm.invoke(mk%s(%s));'%(C, ', '.join(n for _,n in pp))
            getters=[]
            for t,n in pp:
                if n.endswith('OrNull'): getters.append('c.tryGet%s()'%cap(n[:-6]))
                else: getters.append('c.get%s()'%cap(n))
            args=', '.join(getters)
        intf.append('      void %s(%s);'%(l,sig))
        toi.append('\n        public virtual void %s(%s) {\n          %s\n        }'%(l,sig,call))
        kw='if' if i==0 else '} else if'
        if kind and kind!='direct':
            rt=kind.split(':')[1]
            rq = re.search(r'public virtual ([\w.@]+) as%s\(\)'%C, s).group(1)
            disp.append('          %s (cmd.is%s()) {\n            %s c = cmd.as%s();\n            mm.%s(%s);'%(kw,C,rq,C,l,args))
        else:
            disp.append('          %s (cmd.is%s()) {\n            mm.%s(%s);'%(kw,C,l,args))
    add = MMTEMPLATE % dict(full=full, N=name, intf='\n\n'.join(intf), tointf='\n'.join(toi), disp='\n'.join(disp))
    k = s.rstrip().rfind('}'); k = s[:k].rstrip().rfind('}'); k = s.rfind('\n', 0, k) + 1
    s = s[:k].rstrip('\n') + '\n' + add.rstrip('\n') + '\n' + s[k:]
    open(path,'w').write(s)

for path, name, ns in [('003_elmevio/src/logic/intf/types/ReportCmd.cs', 'ReportCmd', 'elmevio.logic.intf.types')] + [
        ('003_elmevio/src/logic/intf/appliers/%s.cs' % n, n, 'elmevio.logic.intf.appliers')
        for n in ['LogicCmd', 'DocumentCmd', 'AppCmd', 'ConfigCmd', 'ViewportCmd', 'RepositoryCmd']]:
    post(path, name, ns, labels(open(path).read()))
