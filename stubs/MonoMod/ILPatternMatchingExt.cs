// Stand-in for MonoMod's instruction matching extensions (MatchLdstr, MatchCall, ...) used by the host.
using System;
using System.Reflection;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace MonoMod.Cil
{
    /// <summary>Predicates on Cecil instructions; short and long opcode forms match alike.</summary>
    public static class ILPatternMatchingExt
    {
        public static bool MatchLdstr(this Instruction instr, string value) => instr.OpCode.Code == Code.Ldstr && (string)instr.Operand == value;

        public static bool MatchCall<T>(this Instruction instr, string name) => instr.MatchCall(typeof(T), name);
        public static bool MatchCall(this Instruction instr, Type type, string name) => instr.OpCode.Code == Code.Call && IsMethod(instr.Operand, type, name);
        public static bool MatchCallvirt<T>(this Instruction instr, string name) => instr.MatchCallvirt(typeof(T), name);
        public static bool MatchCallvirt(this Instruction instr, Type type, string name) => instr.OpCode.Code == Code.Callvirt && IsMethod(instr.Operand, type, name);

        public static bool MatchLdsfld(this Instruction instr, FieldInfo field) => instr.OpCode.Code == Code.Ldsfld && IsField(instr.Operand, field.DeclaringType, field.Name);

        public static bool MatchLdarg(this Instruction instr, int index) => instr.MatchLdarg(out int i) && i == index;
        public static bool MatchLdarg(this Instruction instr, out int index) => Slot(instr, Code.Ldarg_0, Code.Ldarg_S, Code.Ldarg, out index);
        public static bool MatchStloc(this Instruction instr, out int index) => Slot(instr, Code.Stloc_0, Code.Stloc_S, Code.Stloc, out index);

        static bool Slot(Instruction instr, Code first, Code shortForm, Code longForm, out int index)
        {
            var c = instr.OpCode.Code;
            index = -1;
            if (c >= first && c <= first + 3) index = c - first;
            else if (c == shortForm || c == longForm)
                index = instr.Operand switch
                {
                    VariableDefinition v => v.Index,
                    ParameterDefinition p => p.Sequence,
                    _ => Convert.ToInt32(instr.Operand),
                };
            return index >= 0;
        }

        static bool IsMethod(object operand, Type type, string name)
            => operand is MethodReference m && m.Name == name && SameType(m.DeclaringType, type);

        static bool IsField(object operand, Type type, string name)
            => operand is FieldReference f && f.Name == name && SameType(f.DeclaringType, type);

        /// <summary>Compares by full name (Cecil writes nested types with '/'); generic args are ignored.</summary>
        static bool SameType(TypeReference tr, Type t)
        {
            if (t.IsGenericType && !t.IsGenericTypeDefinition) t = t.GetGenericTypeDefinition();
            if (tr is GenericInstanceType g) tr = g.ElementType;
            return tr.FullName.Replace('/', '+') == t.FullName;
        }
    }
}
