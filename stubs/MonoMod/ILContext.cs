// Stand-in for MonoMod's ILContext (the method body an IL manipulator edits) used by the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Collections.Generic;
using MethodBody = Mono.Cecil.Cil.MethodBody;

namespace MonoMod.Cil
{
    /// <summary>The Cecil body of a hooked method, handed to each IL manipulator in turn.</summary>
    public class ILContext
    {
        public delegate void Manipulator(ILContext il);

        public MethodDefinition Method { get; }
        public MethodBody Body => Method.Body;
        public ModuleDefinition Module => Method.Module;
        public ILProcessor IL { get; }
        public Collection<Instruction> Instrs => Body.Instructions;

        /// <summary>Reflection members behind references created by manipulators (by reference identity).</summary>
        internal readonly Dictionary<object, object> Refs = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
        internal readonly List<VariableDefinition> OriginalVariables;
        readonly MethodBase original;

        internal ILContext(MethodDefinition method, MethodBase original)
        {
            Method = method;
            this.original = original;
            IL = method.Body.GetILProcessor();
            OriginalVariables = method.Body.Variables.ToList();
        }

        public TypeReference Import(Type type) => Remember(Module.ImportReference(type), type);
        public FieldReference Import(FieldInfo field) => Remember(Module.ImportReference(field), field);
        public MethodReference Import(MethodBase method) => Remember(Module.ImportReference(method), method);

        T Remember<T>(T reference, object member) { Refs[reference] = member; return reference; }

        /// <summary>
        /// This stub returns only the method's full name, while MonoMod's ILContext.ToString also
        /// lists the instructions of the body.
        /// </summary>
        public override string ToString() => Method.FullName;

        /// <summary>Maps a Cecil operand to the reflection member: side map first, then the file's token.</summary>
        internal object Resolve(MemberReference r)
        {
            if (Refs.TryGetValue(r, out var m)) return m;
            if (r.MetadataToken.RID != 0)
            {
                try
                {
                    var typeArgs = original.DeclaringType != null && original.DeclaringType.IsGenericType ? original.DeclaringType.GetGenericArguments() : null;
                    var methodArgs = original is MethodInfo mi && mi.IsGenericMethod ? mi.GetGenericArguments() : null;
                    return original.Module.ResolveMember(r.MetadataToken.ToInt32(), typeArgs, methodArgs);
                }
                catch (Exception) when (r is TypeReference) { }
            }
            if (r is TypeReference t) return ResolveTypeByName(t);
            throw new NotSupportedException($"IL hook: cannot resolve {r.FullName}; use ILContext.Import or a reflection member.");
        }

        internal Type ResolveType(TypeReference t) => (Type)Resolve(t);

        Type ResolveTypeByName(TypeReference t)
        {
            switch (t)
            {
                case ArrayType a: return a.Rank == 1 ? ResolveType(a.ElementType).MakeArrayType() : ResolveType(a.ElementType).MakeArrayType(a.Rank);
                case ByReferenceType b: return ResolveType(b.ElementType).MakeByRefType();
                case PointerType p: return ResolveType(p.ElementType).MakePointerType();
                case GenericInstanceType g: return ResolveType(g.ElementType).MakeGenericType(g.GenericArguments.Select(ResolveType).ToArray());
                case GenericParameter gp:
                    return gp.Type == GenericParameterType.Method
                        ? original.GetGenericArguments()[gp.Position]
                        : original.DeclaringType.GetGenericArguments()[gp.Position];
            }
            var asm = t.Scope is AssemblyNameReference an ? Assembly.Load(new AssemblyName(an.FullName)) : original.Module.Assembly;
            return asm.GetType(t.FullName.Replace('/', '+'), true);
        }
    }
}
