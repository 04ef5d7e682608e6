/*
 * Lets other code wrap methods and constructors of DralaTo.Content.Calendar and four of its nested
 * types by subscribing to static events. Each target has an orig_ delegate with the target's own
 * signature, with the instance first as self. It also has a hook_ delegate that takes that orig
 * plus the same arguments. Adding a handler looks the target up by reflection using its exact
 * parameter types, then passes the method found and the handler to HookEndpointManager.Add.
 * Removing a handler repeats the same lookup and calls Remove. A handler controls whether and when
 * the original body runs by calling orig, and can change arguments before that call or act on the
 * result after it.
 */
using System.ComponentModel;
using MonoMod.RuntimeDetour.HookGen;
using BindingFlags = System.Reflection.BindingFlags;

namespace On.DralaTo.Content{public static class Calendar{ 
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_cctor();
#pragma warning disable CS0109
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_cctor(orig_cctor orig);
#pragma warning restore CS0109
    /// <summary>
    /// Signature of the parameterless Calendar constructor as a handler sees it. The object under
    /// construction arrives as self, so code placed before the call to orig sees it before the
    /// constructor body has run, and code placed after sees it once the body has run.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_ctor(global::DralaTo.Content.Calendar self);
#pragma warning disable CS0109
    /// <summary>
    /// A handler that never invokes orig leaves the instance without whatever the constructor body
    /// would have set up.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.Calendar self);
#pragma warning restore CS0109
    /// <summary>
    /// GetConstructor with an empty Type array matches only the parameterless instance constructor,
    /// and BindingFlags.Instance keeps static constructors out of the match. Remove is given
    /// nothing but the handler, so undoing a hook needs the same delegate instance that was added;
    /// a lambda written twice does not count as the same instance.
    /// </summary>
    public static event hook_ctor ctor { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); }
    /// <summary>
    /// Matches the instance method Init taking no arguments, with the Calendar passed as self.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_Init(global::DralaTo.Content.Calendar self);
#pragma warning disable CS0109
    /// <summary>
    /// Calling orig(self) runs Init's body. Work placed after that call sees whatever state Init
    /// left behind.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_Init(orig_Init orig, global::DralaTo.Content.Calendar self);
#pragma warning restore CS0109
    /// <summary>
    /// NonPublic in the flags lets the lookup find Init even if it is private. The empty type array
    /// rules out any Init overload that takes parameters.
    /// </summary>
    public static event hook_Init Init { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar).GetMethod("Init", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); }
    /// <summary>
    /// Mirrors a Calendar instance method that itself receives a DotController orig delegate and a
    /// ref InflictDotInfo. Here that delegate parameter is typed object, so a handler must cast it
    /// to On.RoR2.DotController.orig_InflictDot_refInflictDotInfo before it can invoke it directly.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_DotController_InflictDot_refInflictDotInfo(global::DralaTo.Content.Calendar self, object orig, ref global::RoR2.InflictDotInfo inflictDotInfo);
#pragma warning disable CS0109
    /// <summary>
    /// Because inflictDotInfo is passed by ref, a handler can modify or replace it before handing
    /// it to orig. The value left in it after the call is what the caller sees.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_DotController_InflictDot_refInflictDotInfo(orig_DotController_InflictDot_refInflictDotInfo orig, global::DralaTo.Content.Calendar self, object p2, ref global::RoR2.InflictDotInfo inflictDotInfo);
#pragma warning restore CS0109
    /// <summary>
    /// MakeByRefType is needed for the second lookup type. With the plain InflictDotInfo type the
    /// signature would not match the ref parameter, and GetMethod would return null.
    /// </summary>
    public static event hook_DotController_InflictDot_refInflictDotInfo DotController_InflictDot_refInflictDotInfo { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar).GetMethod("DotController_InflictDot_refInflictDotInfo", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[2]{typeof(global::On.RoR2.DotController.orig_InflictDot_refInflictDotInfo), typeof(global::RoR2.InflictDotInfo).MakeByRefType()}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar).GetMethod("DotController_InflictDot_refInflictDotInfo", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[2]{typeof(global::On.RoR2.DotController.orig_InflictDot_refInflictDotInfo), typeof(global::RoR2.InflictDotInfo).MakeByRefType()}, null), value); }
    /// <summary>
    /// Same pattern as the damage-over-time target: the parameter after self carries an
    /// On.RoR2.CharacterBody.orig_RecalculateStats delegate typed as object, and p2 is the
    /// CharacterBody passed with it.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_CharacterBody_RecalculateStats(global::DralaTo.Content.Calendar self, object orig, global::RoR2.CharacterBody p2);
#pragma warning disable CS0109
    /// <summary>
    /// In this handler shape the names shift by one, so p2 is the object-typed delegate and p3 is
    /// the CharacterBody.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_CharacterBody_RecalculateStats(orig_CharacterBody_RecalculateStats orig, global::DralaTo.Content.Calendar self, object p2, global::RoR2.CharacterBody p3);
#pragma warning restore CS0109
    /// <summary>
    /// The two lookup types must stay in declared order, delegate type first and then
    /// CharacterBody, or no method matches.
    /// </summary>
    public static event hook_CharacterBody_RecalculateStats CharacterBody_RecalculateStats { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar).GetMethod("CharacterBody_RecalculateStats", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[2]{typeof(global::On.RoR2.CharacterBody.orig_RecalculateStats), typeof(global::RoR2.CharacterBody)}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar).GetMethod("CharacterBody_RecalculateStats", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[2]{typeof(global::On.RoR2.CharacterBody.orig_RecalculateStats), typeof(global::RoR2.CharacterBody)}, null), value); }
    /// <summary>
    /// args is typed object, while the lookup below names
    /// R2API.RecalculateStatsAPI.StatHookEventArgs. Cast it to that type to read or change its
    /// fields.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_RecalculateStatsAPI_GetStatCoefficients(global::DralaTo.Content.Calendar self, global::RoR2.CharacterBody sender, object args);
#pragma warning disable CS0109
    /// <summary>
    /// A handler that changes values on args after calling orig has the final say over what orig
    /// put there.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_RecalculateStatsAPI_GetStatCoefficients(orig_RecalculateStatsAPI_GetStatCoefficients orig, global::DralaTo.Content.Calendar self, global::RoR2.CharacterBody sender, object args);
#pragma warning restore CS0109
    /// <summary>
    /// Targets the overload taking a CharacterBody and a StatHookEventArgs; the lookup does not
    /// match a same-named method with other parameters.
    /// </summary>
    public static event hook_RecalculateStatsAPI_GetStatCoefficients RecalculateStatsAPI_GetStatCoefficients { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar).GetMethod("RecalculateStatsAPI_GetStatCoefficients", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[2]{typeof(global::RoR2.CharacterBody), typeof(global::R2API.RecalculateStatsAPI.StatHookEventArgs)}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar).GetMethod("RecalculateStatsAPI_GetStatCoefficients", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[2]{typeof(global::RoR2.CharacterBody), typeof(global::R2API.RecalculateStatsAPI.StatHookEventArgs)}, null), value); }
    /// <summary>
    /// Matches the parameterless instance method AssignItemModels.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_AssignItemModels(global::DralaTo.Content.Calendar self);
#pragma warning disable CS0109
    /// <summary>
    /// Skipping orig here means none of AssignItemModels' own body runs for that call.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_AssignItemModels(orig_AssignItemModels orig, global::DralaTo.Content.Calendar self);
#pragma warning restore CS0109
    /// <summary>
    /// Lookup uses the same flags as the other instance hooks, so the method may be private.
    /// </summary>
    public static event hook_AssignItemModels AssignItemModels { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar).GetMethod("AssignItemModels", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar).GetMethod("AssignItemModels", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); }
    /// <summary>
    /// itemDisplayRuleDict is typed object, while the lookup names R2API.ItemDisplayRuleDict. Cast
    /// it before inspecting or adding to it, either before or after orig runs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void orig_PopulateItemDisplayRules(global::DralaTo.Content.Calendar self, object itemDisplayRuleDict);
#pragma warning disable CS0109
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void hook_PopulateItemDisplayRules(orig_PopulateItemDisplayRules orig, global::DralaTo.Content.Calendar self, object itemDisplayRuleDict);
#pragma warning restore CS0109
    /// <summary>
    /// A single-element type array selects the overload taking exactly one ItemDisplayRuleDict.
    /// </summary>
    public static event hook_PopulateItemDisplayRules PopulateItemDisplayRules { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar).GetMethod("PopulateItemDisplayRules", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[1]{typeof(global::R2API.ItemDisplayRuleDict)}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar).GetMethod("PopulateItemDisplayRules", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[1]{typeof(global::R2API.ItemDisplayRuleDict)}, null), value); }
    /// <summary>
    /// Hooks for the nested type SyncedCalendarBehaviour; every delegate below takes that nested
    /// type as self rather than Calendar.
    /// </summary>
    public static class SyncedCalendarBehaviour{ 
        /// <summary>
        /// increase is forwarded unchanged unless a handler passes a different value to orig.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnStackChanged(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour self, bool increase);
    #pragma warning disable CS0109
        /// <summary>
        /// A handler can flip increase before calling orig, making the body take the opposite
        /// branch for that call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnStackChanged(orig_OnStackChanged orig, global::DralaTo.Content.Calendar.SyncedCalendarBehaviour self, bool increase);
    #pragma warning restore CS0109
        /// <summary>
        /// Matched by the single bool parameter; an overload with no parameters or other parameters
        /// is not hooked.
        /// </summary>
        public static event hook_OnStackChanged OnStackChanged { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetMethod("OnStackChanged", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[1]{typeof(bool)}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetMethod("OnStackChanged", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[1]{typeof(bool)}, null), value); }
        /// <summary>
        /// Matches the parameterless FixedUpdate of SyncedCalendarBehaviour.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_FixedUpdate(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour self);
    #pragma warning disable CS0109
        /// <summary>
        /// A handler here runs on every call of FixedUpdate, so heavy work in it repeats as often
        /// as that method is called.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_FixedUpdate(orig_FixedUpdate orig, global::DralaTo.Content.Calendar.SyncedCalendarBehaviour self);
    #pragma warning restore CS0109
        /// <summary>
        /// Unsubscribing removes the detour for this method only; the other SyncedCalendarBehaviour
        /// hooks stay in place.
        /// </summary>
        public static event hook_FixedUpdate FixedUpdate { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); }
        /// <summary>
        /// System.DayOfWeek runs from Sunday = 0 to Saturday = 6. A handler can forward a different
        /// day to orig, for example always passing DayOfWeek.Friday (5) whatever was requested.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_SetDayOfWeek(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour self, System.DayOfWeek dayOfWeek);
    #pragma warning disable CS0109
        /// <summary>
        /// The day the handler hands to orig is the one the body acts on; a value outside 0 to 6
        /// can still be cast into the enum and passed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_SetDayOfWeek(orig_SetDayOfWeek orig, global::DralaTo.Content.Calendar.SyncedCalendarBehaviour self, System.DayOfWeek dayOfWeek);
    #pragma warning restore CS0109
        /// <summary>
        /// The lookup names global::System.DayOfWeek, so only the overload taking that enum is
        /// hooked.
        /// </summary>
        public static event hook_SetDayOfWeek SetDayOfWeek { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetMethod("SetDayOfWeek", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[1]{typeof(global::System.DayOfWeek)}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetMethod("SetDayOfWeek", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[1]{typeof(global::System.DayOfWeek)}, null), value); }
        /// <summary>
        /// Signature of the parameterless SyncedCalendarBehaviour constructor, with the new
        /// instance as self.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour self);
    #pragma warning disable CS0109
        /// <summary>
        /// Placing code before or after orig decides whether it sees the instance before or after
        /// the constructor body.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.Calendar.SyncedCalendarBehaviour self);
    #pragma warning restore CS0109
        /// <summary>
        /// Same constructor lookup as Calendar's, but against the nested type, so the two ctor
        /// events hook different constructors.
        /// </summary>
        public static event hook_ctor ctor { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.SyncedCalendarBehaviour).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); }
    }
    /// <summary>
    /// Hooks for SyncDayOfWeek, whose members write to and read from UnityEngine.Networking
    /// streams. Its two constructors each get their own event.
    /// </summary>
    public static class SyncDayOfWeek{ 
        /// <summary>
        /// writer is the stream Serialize writes into. Anything a handler writes before or after
        /// orig becomes part of the same byte sequence.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Serialize(global::DralaTo.Content.Calendar.SyncDayOfWeek self, UnityEngine.Networking.NetworkWriter writer);
    #pragma warning disable CS0109
        /// <summary>
        /// Skipping orig leaves the writer without the fields Serialize would normally write.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Serialize(orig_Serialize orig, global::DralaTo.Content.Calendar.SyncDayOfWeek self, UnityEngine.Networking.NetworkWriter writer);
    #pragma warning restore CS0109
        /// <summary>
        /// Matched by a single NetworkWriter parameter.
        /// </summary>
        public static event hook_Serialize Serialize { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetMethod("Serialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[1]{typeof(UnityEngine.Networking.NetworkWriter)}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetMethod("Serialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[1]{typeof(UnityEngine.Networking.NetworkWriter)}, null), value); }
        /// <summary>
        /// Counterpart of Serialize. Whatever a Serialize hook adds to or drops from the writer
        /// must be read or skipped here in the same order, or every later value read from the
        /// stream is misaligned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Deserialize(global::DralaTo.Content.Calendar.SyncDayOfWeek self, UnityEngine.Networking.NetworkReader reader);
    #pragma warning disable CS0109
        /// <summary>
        /// Reads a handler makes before calling orig consume bytes that orig would otherwise have
        /// read.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Deserialize(orig_Deserialize orig, global::DralaTo.Content.Calendar.SyncDayOfWeek self, UnityEngine.Networking.NetworkReader reader);
    #pragma warning restore CS0109
        /// <summary>
        /// Matched by a single NetworkReader parameter.
        /// </summary>
        public static event hook_Deserialize Deserialize { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetMethod("Deserialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[1]{typeof(UnityEngine.Networking.NetworkReader)}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetMethod("Deserialize", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[1]{typeof(UnityEngine.Networking.NetworkReader)}, null), value); }
        /// <summary>
        /// Matches the parameterless OnReceived; a handler placed after orig sees the state
        /// OnReceived left.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_OnReceived(global::DralaTo.Content.Calendar.SyncDayOfWeek self);
    #pragma warning disable CS0109
        /// <summary>
        /// Not calling orig suppresses OnReceived's own body for that call.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_OnReceived(orig_OnReceived orig, global::DralaTo.Content.Calendar.SyncDayOfWeek self);
    #pragma warning restore CS0109
        /// <summary>
        /// Empty type array: only the parameterless OnReceived is hooked.
        /// </summary>
        public static event hook_OnReceived OnReceived { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetMethod("OnReceived", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetMethod("OnReceived", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); }
        /// <summary>
        /// Parameterless SyncDayOfWeek constructor, kept apart from the two-argument one below.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.Calendar.SyncDayOfWeek self);
    #pragma warning disable CS0109
        /// <summary>
        /// self is the SyncDayOfWeek being built; its fields hold defaults until orig runs.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.Calendar.SyncDayOfWeek self);
    #pragma warning restore CS0109
        /// <summary>
        /// Hooks only the parameterless constructor, never the DayOfWeek and NetworkInstanceId
        /// overload.
        /// </summary>
        public static event hook_ctor ctor { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); }
        /// <summary>
        /// A handler can substitute newDayOfWeek or gameObjectID before calling orig, so the object
        /// is built with the substituted values.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor_DayOfWeek_NetworkInstanceId(global::DralaTo.Content.Calendar.SyncDayOfWeek self, System.DayOfWeek newDayOfWeek, UnityEngine.Networking.NetworkInstanceId gameObjectID);
    #pragma warning disable CS0109
        /// <summary>
        /// Handler shape for the two-argument constructor, with arguments in the same order as the
        /// constructor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor_DayOfWeek_NetworkInstanceId(orig_ctor_DayOfWeek_NetworkInstanceId orig, global::DralaTo.Content.Calendar.SyncDayOfWeek self, System.DayOfWeek newDayOfWeek, UnityEngine.Networking.NetworkInstanceId gameObjectID);
    #pragma warning restore CS0109
        /// <summary>
        /// Matching the two exact types keeps this event separate from the parameterless ctor
        /// event; subscribing to one never hooks the other.
        /// </summary>
        public static event hook_ctor_DayOfWeek_NetworkInstanceId ctor_DayOfWeek_NetworkInstanceId { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[2]{typeof(global::System.DayOfWeek), typeof(UnityEngine.Networking.NetworkInstanceId)}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.SyncDayOfWeek).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[2]{typeof(global::System.DayOfWeek), typeof(UnityEngine.Networking.NetworkInstanceId)}, null), value); }
    }
    /// <summary>
    /// Hooks for the nested CalendarEffectController, with a method hook and a constructor hook.
    /// </summary>
    public static class CalendarEffectController{ 
        /// <summary>
        /// Matches the parameterless Start of CalendarEffectController.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Start(global::DralaTo.Content.Calendar.CalendarEffectController self);
    #pragma warning disable CS0109
        /// <summary>
        /// Work placed after orig sees whatever Start set up on self.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Start(orig_Start orig, global::DralaTo.Content.Calendar.CalendarEffectController self);
    #pragma warning restore CS0109
        /// <summary>
        /// Instance-only lookup; a static Start with the same name would not be found.
        /// </summary>
        public static event hook_Start Start { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.CalendarEffectController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.CalendarEffectController).GetMethod("Start", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); }
        /// <summary>
        /// Parameterless CalendarEffectController constructor, with the new instance as self.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.Calendar.CalendarEffectController self);
    #pragma warning disable CS0109
        /// <summary>
        /// Skipping orig leaves the instance without what the constructor body would have set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.Calendar.CalendarEffectController self);
    #pragma warning restore CS0109
        /// <summary>
        /// Empty type array selects only the parameterless constructor of this nested type.
        /// </summary>
        public static event hook_ctor ctor { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.CalendarEffectController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.CalendarEffectController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); }
    }
    /// <summary>
    /// Hooks for the nested ClockHandController, with a method hook and a constructor hook.
    /// </summary>
    public static class ClockHandController{ 
        /// <summary>
        /// Matches the parameterless Update of ClockHandController.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_Update(global::DralaTo.Content.Calendar.ClockHandController self);
    #pragma warning disable CS0109
        /// <summary>
        /// Runs on every Update call, so anything the handler allocates or computes repeats at that
        /// rate.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_Update(orig_Update orig, global::DralaTo.Content.Calendar.ClockHandController self);
    #pragma warning restore CS0109
        /// <summary>
        /// Removing this handler restores Update's normal body while leaving the constructor hook
        /// untouched.
        /// </summary>
        public static event hook_Update Update { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.ClockHandController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.ClockHandController).GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); }
        /// <summary>
        /// Parameterless ClockHandController constructor, with the new instance as self.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void orig_ctor(global::DralaTo.Content.Calendar.ClockHandController self);
    #pragma warning disable CS0109
        /// <summary>
        /// Code before orig sees self before the constructor body; code after sees it once the body
        /// has run.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public delegate void hook_ctor(orig_ctor orig, global::DralaTo.Content.Calendar.ClockHandController self);
    #pragma warning restore CS0109
        /// <summary>
        /// Same parameterless-constructor lookup as the other nested types, scoped to
        /// ClockHandController.
        /// </summary>
        public static event hook_ctor ctor { add => HookEndpointManager.Add(typeof(global::DralaTo.Content.Calendar.ClockHandController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); remove => HookEndpointManager.Remove(typeof(global::DralaTo.Content.Calendar.ClockHandController).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0]{}, null), value); }
    }
}}
