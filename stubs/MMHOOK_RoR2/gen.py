# Writes On.cs and IL.cs of the MMHOOK_RoR2 stand-in from hooks.spec and il.spec: python3 gen.py hooks.spec On "<header>" > On.cs
import sys, re, collections
# spec lines: [static ]Type.Path|Method[=HookName]|ReturnType|params|[selfobject]
specs = [l.strip() for l in open(sys.argv[1]) if l.strip() and not l.startswith('#')]
tree = collections.OrderedDict()
for s in specs:
    parts = s.split('|')
    static = parts[0].startswith('static ')
    typ = parts[0].replace('static ','')
    meth, _, hook = parts[1].partition('=')
    hook = hook or meth
    ret = parts[2]; params = parts[3]; selfobj = len(parts) > 4 and parts[4] == 'selfobject'
    tree.setdefault(typ, []).append((static, meth, hook, ret, params, selfobj))

def g(t):
    t = t.strip()
    prim = {'void','int','float','bool','string','object','uint','byte','long','double','short'}
    if t in prim: return t
    if t.startswith('ref ') or t.startswith('out '): return t[:4] + g(t[4:])
    return 'global::' + t

def sp(params):
    out=[]; depth=0; cur=''
    for c in params:
        if c=='<': depth+=1
        if c=='>': depth-=1
        if c==',' and depth==0: out.append(cur); cur=''
        else: cur+=c
    if cur.strip(): out.append(cur)
    res=[]
    for p in out:
        p=p.strip(); i=p.rfind(' ')
        res.append((p[:i], p[i+1:]))
    return res

def typeofexpr(t):
    t=t.strip()
    if t.startswith('ref ') or t.startswith('out '): return 'typeof(%s).MakeByRefType()' % g(t[4:])
    return 'typeof(%s)' % g(t)

def emit(prefix, kind):
    # group by namespace (RoR2 part) and nested class chain
    out=[]
    byns=collections.OrderedDict()
    for typ in tree:
        # namespace = leading lowercase?? use marker: split at '::' if given else all but last segment
        if '::' in typ: ns, cls = typ.split('::')
        else: ns, cls = typ.rsplit('.',1)
        byns.setdefault(ns, []).append((cls, typ))
    for ns, classes in byns.items():
        out.append('namespace %s.%s\n{' % (kind, ns))
        # nested chain build
        nest = collections.OrderedDict()
        for cls, typ in classes:
            nest[cls]=typ
        def write_class(path, typ, depth):
            ind='    '*depth
            full = typ.replace('::','.')
            lines=[ind+'public static partial class %s' % path.split('.')[-1], ind+'{']
            for static, meth, hook, ret, params, selfobj in tree[typ]:
                ps=sp(params)
                selft = 'object' if selfobj else g(full)
                sig = ([] if static else ['%s self' % selft]) + ['%s %s' % (g(t), n) for t,n in ps]
                types = 'new Type[] { %s }' % ', '.join(typeofexpr(t) for t,n in ps) if ps else 'Type.EmptyTypes'
                flags = 'BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.' + ('Static' if static else 'Instance')
                target = '%s.GetMethod("%s", %s, null, %s, null)' % ('typeof(%s)' % g(full), meth, flags, types)
                if kind=='On':
                    lines.append(ind+'    public delegate %s orig_%s(%s);' % (g(ret) if ret!='void' else 'void', hook, ', '.join(sig)))
                    lines.append(ind+'    public delegate %s hook_%s(%s);' % (g(ret) if ret!='void' else 'void', hook, ', '.join(['orig_%s orig' % hook]+sig)))
                    lines.append(ind+'    public static event hook_%s %s' % (hook, hook))
                    lines.append(ind+'    {')
                    lines.append(ind+'        add => HookEndpointManager.Add<hook_%s>(%s, value);' % (hook, target))
                    lines.append(ind+'        remove => HookEndpointManager.Remove<hook_%s>(%s, value);' % (hook, target))
                    lines.append(ind+'    }')
                else:
                    lines.append(ind+'    public static event ILContext.Manipulator %s' % hook)
                    lines.append(ind+'    {')
                    lines.append(ind+'        add => HookEndpointManager.Modify<global::On.%s.hook_%s>(%s, value);' % (full, hook, target))
                    lines.append(ind+'        remove => HookEndpointManager.Unmodify<global::On.%s.hook_%s>(%s, value);' % (full, hook, target))
                    lines.append(ind+'    }')
            return lines, ind
        # build nested structure
        root = collections.OrderedDict()
        for cls, typ in classes:
            node=root
            segs=cls.split('.')
            for s in segs[:-1]:
                node=node.setdefault(s, collections.OrderedDict())
            node.setdefault(segs[-1], collections.OrderedDict())['__typ__']=typ
        def walk(node, depth):
            for name, child in node.items():
                if name=='__typ__': continue
                ind='    '*depth
                if '__typ__' in child:
                    lines, _ = write_class(name, child['__typ__'], depth)
                    out.extend(lines[:-0] if False else lines)
                else:
                    out.append(ind+'public static partial class %s' % name); out.append(ind+'{')
                walk(child, depth+1)
                out.append(ind+'}')
        walk(root, 1)
        out.append('}')
    return out

hdr = sys.argv[3]
kind = sys.argv[2]
print(hdr)
print('using System;\nusing System.Reflection;\nusing MonoMod.Cil;\nusing MonoMod.RuntimeDetour.HookGen;\n')
print('\n'.join(emit('', kind)))
