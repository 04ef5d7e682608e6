// Stand-in for MonoMod's RuntimeDetour hook chains (On hooks and IL hooks on one method) used by the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using HarmonyLib;
using MonoMod.Cil;

namespace MonoMod.RuntimeDetour
{
    /// <summary>One On handler in a method's chain, with the orig delegate it receives.</summary>
    internal sealed class HookLink
    {
        public Delegate Hook, Orig;
        public Func<Delegate, Delegate, object[], object> Call;
    }

    /// <summary>Everything hooked on one method. Args arrays hold [self?, params...].</summary>
    internal sealed class HookState
    {
        public MethodBase Method;
        public readonly List<Delegate> Hooks = new List<Delegate>();
        public readonly List<Delegate> Manipulators = new List<Delegate>();
        public HookLink[] Chain = Array.Empty<HookLink>();
        public Func<object[], object> Original;
        public bool Prefixed;
    }

    /// <summary>
    /// One Harmony prefix per hooked method dispatches through the On chain; the innermost orig
    /// calls the method again with a thread-static bypass so the (possibly IL-rewritten) body runs.
    /// IL manipulators are applied by one Harmony transpiler that returns the rewritten Cecil body.
    /// </summary>
    internal static class HookRuntime
    {
        /// <summary>
        /// On hooks here run from a Harmony prefix that walks the handler chain and reaches the
        /// body again by calling the method itself while a thread-static bypass is set. MonoMod's
        /// RuntimeDetour does not use Harmony; it redirects the method's native code to its own
        /// generated trampolines.
        /// </summary>
        static readonly object Sync = new object();
        static readonly Harmony harmony = new Harmony("MonoMod.HookGen.Stub");
        static readonly Dictionary<(IntPtr, IntPtr), HookState> states = new Dictionary<(IntPtr, IntPtr), HookState>();
        static readonly MethodInfo PrefixVoidMI = typeof(HookRuntime).GetMethod(nameof(PrefixVoid), BindingFlags.Static | BindingFlags.NonPublic);
        static readonly MethodInfo PrefixResultMI = typeof(HookRuntime).GetMethod(nameof(PrefixResult), BindingFlags.Static | BindingFlags.NonPublic);
        static readonly MethodInfo TranspilerMI = typeof(HookRuntime).GetMethod(nameof(Transpiler), BindingFlags.Static | BindingFlags.NonPublic);
        static readonly MethodInfo NextMI = typeof(HookRuntime).GetMethod(nameof(Next), BindingFlags.Static | BindingFlags.NonPublic);
        [ThreadStatic] static HookState bypass;

        static (IntPtr, IntPtr) Key(MethodBase m) => (m.MethodHandle.Value, m.DeclaringType?.TypeHandle.Value ?? IntPtr.Zero);

        internal static HookState Find(MethodBase m)
        {
            lock (Sync) return m != null && states.TryGetValue(Key(m), out var st) ? st : null;
        }

        static HookState Get(MethodBase method)
        {
            if (method == null) throw new ArgumentNullException(nameof(method), "The method to hook was not found.");
            if (!states.TryGetValue(Key(method), out var st))
            {
                var m = method.DeclaringType == null ? method : MethodBase.GetMethodFromHandle(method.MethodHandle, method.DeclaringType.TypeHandle);
                states[Key(method)] = st = new HookState { Method = m };
            }
            return st;
        }

        static bool IsVoid(MethodBase m) => !(m is MethodInfo mi) || mi.ReturnType == typeof(void);

        public static void AddHook(MethodBase method, Delegate hook)
        {
            if (hook == null) return;
            lock (Sync)
            {
                var st = Get(method);
                st.Hooks.Add(hook);
                try
                {
                    Rebuild(st);
                    if (!st.Prefixed)
                    {
                        harmony.Patch(st.Method, prefix: new HarmonyMethod(IsVoid(st.Method) ? PrefixVoidMI : PrefixResultMI));
                        st.Prefixed = true;
                    }
                }
                catch { st.Hooks.RemoveAt(st.Hooks.Count - 1); Rebuild(st); throw; }
            }
        }

        public static void RemoveHook(MethodBase method, Delegate hook)
        {
            lock (Sync)
            {
                var st = Get(method);
                int i = st.Hooks.LastIndexOf(hook);
                if (i < 0) return;
                st.Hooks.RemoveAt(i);
                Rebuild(st);
                if (st.Hooks.Count == 0 && st.Prefixed)
                {
                    harmony.Unpatch(st.Method, IsVoid(st.Method) ? PrefixVoidMI : PrefixResultMI);
                    st.Prefixed = false;
                }
            }
        }

        public static void AddManipulator(MethodBase method, Delegate manipulator)
        {
            if (manipulator == null) return;
            lock (Sync)
            {
                var st = Get(method);
                st.Manipulators.Add(manipulator);
                try { Reapply(st); }
                catch
                {
                    st.Manipulators.RemoveAt(st.Manipulators.Count - 1);
                    try { Reapply(st); } catch { }
                    throw;
                }
            }
        }

        public static void RemoveManipulator(MethodBase method, Delegate manipulator)
        {
            lock (Sync)
            {
                var st = Get(method);
                int i = st.Manipulators.LastIndexOf(manipulator);
                if (i < 0) return;
                st.Manipulators.RemoveAt(i);
                Reapply(st);
            }
        }

        static void Reapply(HookState st)
        {
            harmony.Unpatch(st.Method, TranspilerMI);
            if (st.Manipulators.Count > 0)
                harmony.Patch(st.Method, transpiler: new HarmonyMethod(TranspilerMI));
        }

        /// <summary>
        /// IL manipulators are applied by unpatching and repatching a Harmony transpiler on the
        /// method itself. MonoMod's ILHook does not do this; it builds a separate dynamic copy of
        /// the method and detours the original to it.
        /// </summary>
        static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> instructions, ILGenerator gen, MethodBase original)
        {
            var st = Find(original);
            Delegate[] manips;
            lock (Sync) manips = st?.Manipulators.ToArray() ?? Array.Empty<Delegate>();
            return manips.Length == 0 ? instructions : ILRewriter.Rewrite(original, manips, gen);
        }

        // ---- On hook dispatch ----

        static void Rebuild(HookState st)
        {
            var chain = new HookLink[st.Hooks.Count];
            for (int i = 0; i < chain.Length; i++)
            {
                var hook = st.Hooks[i];
                var ps = hook.GetType().GetMethod("Invoke").GetParameters();
                if (ps.Length == 0 || !typeof(Delegate).IsAssignableFrom(ps[0].ParameterType))
                    throw new ArgumentException($"Hook delegate {hook.GetType()} must take an orig delegate first.");
                chain[i] = new HookLink { Hook = hook, Call = BuildCall(hook.GetType()), Orig = BuildOrig(ps[0].ParameterType, chain, i - 1, st) };
            }
            st.Chain = chain;
        }

        static bool PrefixVoid(MethodBase __originalMethod, object __instance, object[] __args)
            => !Dispatch(__originalMethod, __instance, __args, out _);

        static bool PrefixResult(MethodBase __originalMethod, object __instance, object[] __args, ref object __result)
        {
            if (!Dispatch(__originalMethod, __instance, __args, out var r)) return true;
            __result = r;
            return false;
        }

        /// <summary>Returns false when the original body should run (bypass or no handlers).</summary>
        static bool Dispatch(MethodBase m, object instance, object[] args, out object result)
        {
            result = null;
            var st = Find(m);
            if (st == null) return false;
            if (bypass == st) { bypass = null; return false; }
            var chain = st.Chain;
            if (chain.Length == 0) return false;
            int off = m.IsStatic ? 0 : 1;
            var all = new object[args.Length + off];
            if (off == 1) all[0] = instance;
            Array.Copy(args, 0, all, off, args.Length);
            result = Next(chain, chain.Length - 1, all, st);
            Array.Copy(all, off, args, 0, args.Length);
            return true;
        }

        static object Next(HookLink[] chain, int level, object[] all, HookState st)
        {
            if (level >= 0)
            {
                var link = chain[level];
                return link.Call(link.Hook, link.Orig, all);
            }
            var original = st.Original ??= BuildOriginal(st.Method);
            bypass = st;
            try { return original(all); }
            finally { bypass = null; }
        }

        /// <summary>(hook, orig, args) => hook(orig, args...), writing by-ref values back into args.</summary>
        static Func<Delegate, Delegate, object[], object> BuildCall(Type hookType)
        {
            var invoke = hookType.GetMethod("Invoke");
            var ps = invoke.GetParameters();
            var h = Expression.Parameter(typeof(Delegate), "h");
            var o = Expression.Parameter(typeof(Delegate), "o");
            var a = Expression.Parameter(typeof(object[]), "a");
            var vars = new List<ParameterExpression>();
            var body = new List<Expression>();
            var after = new List<Expression>();
            var callArgs = new List<Expression> { Expression.Convert(o, ps[0].ParameterType) };
            for (int i = 1; i < ps.Length; i++)
            {
                var t = ps[i].ParameterType;
                var et = t.IsByRef ? t.GetElementType() : t;
                var item = Expression.ArrayAccess(a, Expression.Constant(i - 1));
                if (!t.IsByRef) { callArgs.Add(Expression.Convert(item, et)); continue; }
                var v = Expression.Variable(et);
                vars.Add(v);
                body.Add(Expression.Assign(v, Expression.Convert(item, et)));
                callArgs.Add(v);
                after.Add(Expression.Assign(item, Expression.Convert(v, typeof(object))));
            }
            Expression call = Expression.Call(Expression.Convert(h, hookType), invoke, callArgs);
            var res = Expression.Variable(typeof(object));
            vars.Add(res);
            body.Add(invoke.ReturnType == typeof(void) ? call : Expression.Assign(res, Expression.Convert(call, typeof(object))));
            body.AddRange(after);
            body.Add(res);
            return Expression.Lambda<Func<Delegate, Delegate, object[], object>>(Expression.Block(vars, body), h, o, a).Compile();
        }

        /// <summary>An orig_X delegate that packs its args and calls the next link (or the original).</summary>
        static Delegate BuildOrig(Type origType, HookLink[] chain, int level, HookState st)
        {
            var invoke = origType.GetMethod("Invoke");
            var ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            var arr = Expression.Variable(typeof(object[]));
            var res = Expression.Variable(typeof(object));
            var body = new List<Expression>
            {
                Expression.Assign(arr, Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object))))),
                Expression.Assign(res, Expression.Call(NextMI, Expression.Constant(chain), Expression.Constant(level), arr, Expression.Constant(st)))
            };
            for (int i = 0; i < ps.Length; i++)
                if (ps[i].IsByRef)
                    body.Add(Expression.Assign(ps[i], Expression.Convert(Expression.ArrayIndex(arr, Expression.Constant(i)), ps[i].Type)));
            if (invoke.ReturnType != typeof(void)) body.Add(Expression.Convert(res, invoke.ReturnType));
            return Expression.Lambda(origType, Expression.Block(invoke.ReturnType, new[] { arr, res }, body), ps).Compile();
        }

        /// <summary>A non-virtual call to the method: object(object[] [self?, params...]).</summary>
        static Func<object[], object> BuildOriginal(MethodBase m)
        {
            var ps = m.GetParameters();
            var dm = new DynamicMethod("orig_" + m.Name, typeof(object), new[] { typeof(object[]) }, typeof(HookRuntime).Module, true);
            var il = dm.GetILGenerator();
            int off = m.IsStatic ? 0 : 1;
            if (off == 1)
            {
                il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldc_I4_0); il.Emit(OpCodes.Ldelem_Ref);
                il.Emit(m.DeclaringType.IsValueType ? OpCodes.Unbox : OpCodes.Castclass, m.DeclaringType);
            }
            var refs = new LocalBuilder[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                var t = ps[i].ParameterType;
                var et = t.IsByRef ? t.GetElementType() : t;
                il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldc_I4, i + off); il.Emit(OpCodes.Ldelem_Ref);
                il.Emit(OpCodes.Unbox_Any, et);
                if (!t.IsByRef) continue;
                refs[i] = il.DeclareLocal(et);
                il.Emit(OpCodes.Stloc, refs[i]);
                il.Emit(OpCodes.Ldloca, refs[i]);
            }
            if (m is ConstructorInfo ci) il.Emit(OpCodes.Call, ci); else il.Emit(OpCodes.Call, (MethodInfo)m);
            var ret = m is MethodInfo mi ? mi.ReturnType : typeof(void);
            if (ret == typeof(void)) il.Emit(OpCodes.Ldnull);
            else if (ret.IsValueType) il.Emit(OpCodes.Box, ret);
            var result = il.DeclareLocal(typeof(object));
            il.Emit(OpCodes.Stloc, result);
            for (int i = 0; i < ps.Length; i++)
            {
                if (refs[i] == null) continue;
                il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldc_I4, i + off); il.Emit(OpCodes.Ldloc, refs[i]);
                il.Emit(OpCodes.Box, refs[i].LocalType); il.Emit(OpCodes.Stelem_Ref);
            }
            il.Emit(OpCodes.Ldloc, result);
            il.Emit(OpCodes.Ret);
            var inner = (Func<object[], object>)dm.CreateDelegate(typeof(Func<object[], object>));
            return all =>
            {
                for (int i = 0; i < ps.Length; i++) // out params of value type may arrive as null
                    if (ps[i].ParameterType.IsByRef && all[i + off] == null && ps[i].ParameterType.GetElementType().IsValueType)
                        all[i + off] = Activator.CreateInstance(ps[i].ParameterType.GetElementType());
                return inner(all);
            };
        }
    }
}
