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

        public static bool MatchLdcI4(this Instruction instr, int value) => instr.MatchLdcI4(out int v) && v == value;
        public static bool MatchLdcI4(this Instruction instr, out int value)
        {
            var c = instr.OpCode.Code;
            value = c >= Code.Ldc_I4_M1 && c <= Code.Ldc_I4_8 ? c - Code.Ldc_I4_0
                : c == Code.Ldc_I4 || c == Code.Ldc_I4_S ? Convert.ToInt32(instr.Operand) : 0;
            return c >= Code.Ldc_I4_M1 && c <= Code.Ldc_I4;
        }

        public static bool MatchCall<T>(this Instruction instr, string name) => instr.MatchCall(typeof(T), name);
        public static bool MatchCall(this Instruction instr, Type type, string name) => instr.OpCode.Code == Code.Call && IsMethod(instr.Operand, type, name);
        public static bool MatchCall(this Instruction instr, MethodBase method) => instr.OpCode.Code == Code.Call && IsMethod(instr.Operand, method);
        public static bool MatchCallvirt<T>(this Instruction instr, string name) => instr.MatchCallvirt(typeof(T), name);
        public static bool MatchCallvirt(this Instruction instr, Type type, string name) => instr.OpCode.Code == Code.Callvirt && IsMethod(instr.Operand, type, name);
        public static bool MatchCallvirt(this Instruction instr, MethodBase method) => instr.OpCode.Code == Code.Callvirt && IsMethod(instr.Operand, method);
        public static bool MatchCallOrCallvirt<T>(this Instruction instr, string name) => instr.MatchCall<T>(name) || instr.MatchCallvirt<T>(name);
        public static bool MatchCallOrCallvirt(this Instruction instr, MethodBase method) => instr.MatchCall(method) || instr.MatchCallvirt(method);
        public static bool MatchNewobj<T>(this Instruction instr) => instr.OpCode.Code == Code.Newobj && IsMethod(instr.Operand, typeof(T), ".ctor");

        public static bool MatchLdsfld(this Instruction instr, FieldInfo field) => instr.OpCode.Code == Code.Ldsfld && IsField(instr.Operand, field.DeclaringType, field.Name);
        public static bool MatchLdsfld<T>(this Instruction instr, string name) => instr.OpCode.Code == Code.Ldsfld && IsField(instr.Operand, typeof(T), name);
        public static bool MatchStsfld<T>(this Instruction instr, string name) => instr.OpCode.Code == Code.Stsfld && IsField(instr.Operand, typeof(T), name);
        public static bool MatchLdfld<T>(this Instruction instr, string name) => instr.OpCode.Code == Code.Ldfld && IsField(instr.Operand, typeof(T), name);
        public static bool MatchStfld<T>(this Instruction instr, string name) => instr.OpCode.Code == Code.Stfld && IsField(instr.Operand, typeof(T), name);

        public static bool MatchLdarg(this Instruction instr, int index) => instr.MatchLdarg(out int i) && i == index;
        public static bool MatchLdarg(this Instruction instr, out int index) => Slot(instr, Code.Ldarg_0, Code.Ldarg_S, Code.Ldarg, out index);
        public static bool MatchLdloc(this Instruction instr, int index) => instr.MatchLdloc(out int i) && i == index;
        public static bool MatchLdloc(this Instruction instr, out int index) => Slot(instr, Code.Ldloc_0, Code.Ldloc_S, Code.Ldloc, out index);
        public static bool MatchStloc(this Instruction instr, int index) => instr.MatchStloc(out int i) && i == index;
        public static bool MatchStloc(this Instruction instr, out int index) => Slot(instr, Code.Stloc_0, Code.Stloc_S, Code.Stloc, out index);
        public static bool MatchLdloca(this Instruction instr, out int index) => Slot(instr, (Code)(-100), Code.Ldloca_S, Code.Ldloca, out index);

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

        static bool IsMethod(object operand, MethodBase method)
            => operand is MethodReference m && IsMethod(m, method.DeclaringType, method.Name) && m.Parameters.Count == method.GetParameters().Length;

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
