// Stand-in for MonoMod's IL hook application (Cecil body to runtime method) used by the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using Mono.Cecil;
using Mono.Cecil.Cil;
using MonoMod.Cil;
using SRE = System.Reflection.Emit;
using Code = Mono.Cecil.Cil.Code;

namespace MonoMod.RuntimeDetour
{
    /// <summary>Reads a method with Cecil, runs manipulators on it and converts it to Harmony instructions.</summary>
    internal static class ILRewriter
    {
        static readonly Dictionary<short, SRE.OpCode> OpsByValue = new Dictionary<short, SRE.OpCode>();
        static readonly Dictionary<string, SRE.OpCode> OpsByName = new Dictionary<string, SRE.OpCode>();
        static readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

        static ILRewriter()
        {
            foreach (var f in typeof(SRE.OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var op = (SRE.OpCode)f.GetValue(null);
                OpsByValue[op.Value] = op;
                OpsByName[op.Name] = op;
            }
        }

        internal static IEnumerable<CodeInstruction> Rewrite(MethodBase original, Delegate[] manipulators, SRE.ILGenerator gen)
        {
            string path = original.Module.Assembly.Location;
            if (string.IsNullOrEmpty(path)) throw new NotSupportedException($"IL hook on {original}: its assembly has no file.");
            byte[] bytes;
            lock (Files) if (!Files.TryGetValue(path, out bytes)) Files[path] = bytes = File.ReadAllBytes(path);
            using var module = ModuleDefinition.ReadModule(new MemoryStream(bytes), new ReaderParameters { ReadSymbols = false });
            var def = module.LookupToken(original.MetadataToken) as MethodDefinition
                ?? throw new InvalidOperationException($"IL hook: {original} not found in {path}.");
            if (!def.HasBody) throw new NotSupportedException($"IL hook: {original} has no body.");
            var ctx = new ILContext(def, original);
            foreach (var m in manipulators)
            {
                if (m is ILContext.Manipulator manip) manip(ctx);
                else m.DynamicInvoke(ctx);
            }
            return Convert(ctx, original, gen);
        }

        static List<CodeInstruction> Convert(ILContext ctx, MethodBase original, SRE.ILGenerator gen)
        {
            var body = ctx.Body;
            var instrs = body.Instructions;
            var reflLocals = original.GetMethodBody()?.LocalVariables;
            var locals = new Dictionary<VariableDefinition, SRE.LocalBuilder>();
            foreach (var v in body.Variables)
            {
                int k = ctx.OriginalVariables.IndexOf(v);
                var type = k >= 0 && reflLocals != null && k < reflLocals.Count ? reflLocals[k].LocalType : ctx.ResolveType(v.VariableType);
                locals[v] = gen.DeclareLocal(type, v.IsPinned);
            }
            var labels = new Dictionary<Instruction, SRE.Label>();
            SRE.Label LabelOf(Instruction i) => labels.TryGetValue(i, out var l) ? l : labels[i] = gen.DefineLabel();

            var result = new List<CodeInstruction>(instrs.Count);
            var map = new Dictionary<Instruction, CodeInstruction>();
            foreach (var ins in instrs)
            {
                var op = OpsByValue[ins.OpCode.Value];
                object operand = ins.Operand;
                var code = ins.OpCode.Code;
                if (code >= Code.Ldloc_0 && code <= Code.Stloc_3)
                {
                    int n = (code - Code.Ldloc_0) % 4;
                    op = code <= Code.Ldloc_3 ? SRE.OpCodes.Ldloc : SRE.OpCodes.Stloc;
                    operand = locals[body.Variables[n]];
                }
                else if (ins.OpCode.OperandType == OperandType.InlineVar || ins.OpCode.OperandType == OperandType.ShortInlineVar)
                {
                    op = LongForm(op);
                    operand = locals[operand as VariableDefinition ?? body.Variables[System.Convert.ToInt32(operand)]];
                }
                else if (ins.OpCode.OperandType == OperandType.InlineArg || ins.OpCode.OperandType == OperandType.ShortInlineArg)
                {
                    op = LongForm(op);
                    operand = (short)(operand is ParameterDefinition p ? p.Sequence : System.Convert.ToInt32(operand));
                }
                else if (code == Code.Ldc_I4_S)
                {
                    op = SRE.OpCodes.Ldc_I4;
                    operand = System.Convert.ToInt32(operand);
                }
                else if (operand is Instruction target)
                {
                    op = LongForm(op);
                    operand = LabelOf(target);
                }
                else if (operand is Instruction[] targets)
                    operand = targets.Select(LabelOf).ToArray();
                else if (operand is MemberReference mr)
                    operand = ctx.Resolve(mr);
                else if (operand is CallSite)
                    throw new NotSupportedException("IL hook: calli is not supported.");
                var ci = new CodeInstruction(op, operand);
                map[ins] = ci;
                result.Add(ci);
            }
            foreach (var kv in labels) map[kv.Key].labels.Add(kv.Value);

            // Exception blocks shaped like Harmony's own decoding: begins before an instruction,
            // EndExceptionBlock on the last instruction of each handler.
            int IndexOf(Instruction i) => i == null ? instrs.Count : instrs.IndexOf(i);
            var ehs = body.ExceptionHandlers;
            foreach (var eh in ehs)
            {
                // Exception filter clauses abort the hook here, and a calli (a CallSite operand)
                // aborts it in the loop above; MonoMod's own IL hooks can emit both.
                if (eh.HandlerType == ExceptionHandlerType.Filter)
                    throw new NotSupportedException("IL hook: exception filters are not supported.");
                var type = eh.HandlerType == ExceptionHandlerType.Catch ? ctx.ResolveType(eh.CatchType) : null;
                var kind = eh.HandlerType switch
                {
                    ExceptionHandlerType.Finally => ExceptionBlockType.BeginFinallyBlock,
                    ExceptionHandlerType.Fault => ExceptionBlockType.BeginFaultBlock,
                    _ => ExceptionBlockType.BeginCatchBlock,
                };
                map[eh.HandlerStart].blocks.Add(new ExceptionBlock(kind, type));
            }
            // One block per clause (as Harmony decodes it); at a shared start the outermost begins first.
            foreach (var eh in ehs.OrderByDescending(e => IndexOf(e.HandlerEnd) - IndexOf(e.TryStart)))
                map[eh.TryStart].blocks.Add(new ExceptionBlock(ExceptionBlockType.BeginExceptionBlock));
            foreach (var eh in ehs.OrderByDescending(e => IndexOf(e.HandlerStart)))
                result[IndexOf(eh.HandlerEnd) - 1].blocks.Add(new ExceptionBlock(ExceptionBlockType.EndExceptionBlock));
            return result;
        }

        static SRE.OpCode LongForm(SRE.OpCode op)
            => op.Name.EndsWith(".s") && OpsByName.TryGetValue(op.Name.Substring(0, op.Name.Length - 2), out var l) ? l : op;
    }
}
