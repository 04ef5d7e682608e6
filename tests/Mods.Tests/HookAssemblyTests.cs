using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MonoMod.Cil;
using Xunit;

namespace Mods.Tests
{
    /// <summary>The two hook assemblies, MMHOOK_DralaTo (004_IL) and MMHOOK_TalneLin (005_On), as the program loads them.</summary>
    public class HookAssemblyTests
    {
        /// <summary>Every On and IL event finds the method it names: a handler of its type (On: one that calls orig; IL: a
        /// manipulator that changes nothing) goes on once and comes off again.</summary>
        [Fact]
        public void EveryEventOfBothHookAssembliesFindsItsMethod()
        {
            _ = TheGame.Started;
            var assemblies = new[] { typeof(On.DralaTo.Base).Assembly, typeof(On.TalneLin.Components.ChokeMainZone).Assembly };
            var events = assemblies.SelectMany(a => a.GetTypes()).SelectMany(t => t.GetEvents(BindingFlags.Public | BindingFlags.Static)).ToList();
            Assert.Contains(events, e => e.DeclaringType.Namespace.StartsWith("IL.TalneLin"));
            Assert.Contains(events, e => e.DeclaringType.Namespace.StartsWith("On.DralaTo"));
            var failed = new List<string>();
            foreach (var e in events)
            {
                Delegate handler;
                if (e.EventHandlerType == typeof(ILContext.Manipulator)) handler = (ILContext.Manipulator)(il => { });
                else
                {
                    var parameters = e.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
                    handler = Expression.Lambda(e.EventHandlerType, Expression.Invoke(parameters[0], parameters.Skip(1)), parameters).Compile();
                }
                var name = e.DeclaringType.FullName + "." + e.Name;
                try { e.AddEventHandler(null, handler); }
                catch (Exception ex) { failed.Add(name + " (add): " + ex.GetBaseException().Message); continue; }
                try { e.RemoveEventHandler(null, handler); }
                catch (Exception ex) { failed.Add(name + " (remove): " + ex.GetBaseException().Message); }
            }
            Assert.True(failed.Count == 0, failed.Count + " of " + events.Count + " events:\n" + string.Join("\n", failed));
        }
    }
}
