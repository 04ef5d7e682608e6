// Stand-in for MonoMod's ILCursor (searching and emitting in an IL manipulator) used by the host.
using System;
using System.Reflection;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Collections.Generic;
using MethodBody = Mono.Cecil.Cil.MethodBody;
using MonoMod.Utils;

namespace MonoMod.Cil
{
    /// <summary>Where the cursor lands after a match; AfterLabel also moves branch targets onto emitted code.</summary>
    public enum MoveType { Before, After, AfterLabel }

    /// <summary>A position between two instructions of an ILContext's body.</summary>
    public class ILCursor
    {
        int index;
        bool skipCurrent, moveLabels;

        public ILCursor(ILContext context) { Context = context; }

        public ILContext Context { get; }
        public MethodBody Body => Context.Body;
        public Collection<Instruction> Instrs => Context.Instrs;
        public ILProcessor IL => Context.IL;

        public int Index
        {
            get => index;
            set { index = Math.Clamp(value < 0 ? Instrs.Count + 1 + value : value, 0, Instrs.Count); skipCurrent = moveLabels = false; }
        }
        public Instruction Next
        {
            get => index < Instrs.Count ? Instrs[index] : null;
            set => Index = value == null ? Instrs.Count : Instrs.IndexOf(value);
        }

        public ILCursor Goto(int position, MoveType moveType = MoveType.Before)
        {
            Index = position;
            if (moveType == MoveType.After) Index++;
            moveLabels = moveType == MoveType.AfterLabel;
            return this;
        }

        /// <summary>Finds the next run of consecutive instructions matching all predicates, starting at the cursor.</summary>
        public bool TryGotoNext(MoveType moveType, params Func<Instruction, bool>[] predicates)
        {
            for (int i = skipCurrent ? index + 1 : index; i + predicates.Length <= Instrs.Count; i++)
            {
                int j = 0;
                while (j < predicates.Length && predicates[j](Instrs[i + j])) j++;
                if (j < predicates.Length) continue;
                Index = moveType == MoveType.After ? i + predicates.Length : i;
                skipCurrent = moveType != MoveType.After;
                moveLabels = moveType == MoveType.AfterLabel;
                return true;
            }
            return false;
        }

        public ILCursor Emit(OpCode opcode) => Insert(Make(opcode, null));
        public ILCursor Emit(OpCode opcode, int value) => Insert(Make(opcode, IntOperand(opcode, value)));
        public ILCursor Emit(OpCode opcode, object operand) => Insert(Make(opcode, operand switch
        {
            int i => IntOperand(opcode, i),
            Type t => Context.Import(t),
            FieldInfo f => Context.Import(f),
            MethodBase m => Context.Import(m),
            _ => operand,
        }));

        /// <summary>
        /// Calls del with the values on the stack: they are parked in new locals, the delegate is
        /// fetched from <see cref="DelegateStore"/>, then the values are reloaded and Invoke is called.
        /// </summary>
        public int EmitDelegate<T>(T del) where T : Delegate
        {
            int id = DelegateStore.Add(del);
            var invoke = typeof(T).GetMethod("Invoke");
            var ps = invoke.GetParameters();
            var temps = new VariableDefinition[ps.Length];
            for (int i = ps.Length - 1; i >= 0; i--)
            {
                if (ps[i].ParameterType.IsByRef) throw new NotSupportedException("EmitDelegate: ref parameters are not supported.");
                temps[i] = new VariableDefinition(Context.Import(ps[i].ParameterType));
                Body.Variables.Add(temps[i]);
                Emit(OpCodes.Stloc, temps[i]);
            }
            Emit(OpCodes.Ldc_I4, id);
            Emit(OpCodes.Call, typeof(DelegateStore).GetMethod(nameof(DelegateStore.Get)));
            Emit(OpCodes.Castclass, typeof(T));
            foreach (var v in temps) Emit(OpCodes.Ldloc, v);
            Emit(OpCodes.Callvirt, invoke);
            return id;
        }

        static Instruction Make(OpCode opcode, object operand)
        {
            var ins = Instruction.Create(OpCodes.Nop);
            ins.OpCode = opcode;
            ins.Operand = operand;
            return ins;
        }

        object IntOperand(OpCode opcode, int value)
        {
            switch (opcode.OperandType)
            {
                case OperandType.InlineVar:
                case OperandType.ShortInlineVar: return Body.Variables[value];
                case OperandType.InlineArg:
                case OperandType.ShortInlineArg:
                    return Body.Method.HasThis ? (value == 0 ? Body.ThisParameter : Body.Method.Parameters[value - 1]) : Body.Method.Parameters[value];
                case OperandType.ShortInlineI: return opcode.Code == Code.Ldc_I4_S ? (object)(sbyte)value : (byte)value;
                case OperandType.InlineI8: return (long)value;
                case OperandType.InlineR: return (double)value;
                case OperandType.ShortInlineR: return (float)value;
                default: return value;
            }
        }

        ILCursor Insert(Instruction ins)
        {
            var next = Next;
            if (next == null) IL.Append(ins); else IL.InsertBefore(next, ins);
            // Only branch and switch operands are moved onto the new instruction; exception
            // handler bounds keep the old one, unlike MonoMod's AfterLabel, which moves them too.
            if (moveLabels && next != null)
                foreach (var other in Instrs)
                {
                    if (other.Operand == next) other.Operand = ins;
                    else if (other.Operand is Instruction[] targets)
                        for (int k = 0; k < targets.Length; k++) if (targets[k] == next) targets[k] = ins;
                }
            index++;
            skipCurrent = moveLabels = false;
            return this;
        }
    }
}
