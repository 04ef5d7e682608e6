/*
 * Exposes, as static C# events, IL manipulators for the members of
 * global::DralaTo.Content.HuntressVoidPortal and of its nested types SyncVoidOverlay,
 * ApplyVoidDoT, RemoveVoidDotServer and InVoidPortal. Subscribing with += runs an add accessor
 * that finds the target method or constructor by reflection and passes it, together with the
 * manipulator, to HookEndpointManager.Modify. Unsubscribing with -= repeats the same lookup and
 * calls Unmodify. No fields or cached state exist here, so every accessor resolves its target
 * afresh on each call. The nested static classes mirror the nesting of the target types, so each
 * event sits under the type whose member it edits.
 */
using System;
using System.Reflection;
using DralaTo;
using DralaTo.Content;
using IL;
using MonoMod.Cil;
using MonoMod.RuntimeDetour;
using MonoMod.RuntimeDetour.HookGen;
using MonoMod.Utils;
using RoR2;
using RoR2.Networking;
using RoR2.Artifacts;
using RoR2.CharacterAI;
using RoR2.Projectile;
using UnityEngine;
using UnityEngine.Networking;

namespace IL.DralaTo
{
    namespace Content
    {
        /// <summary>
        /// Holds one event per hooked member of the outer target class. Members of its nested types
        /// live in the nested static classes below under the same names, so
        /// IL.DralaTo.Content.HuntressVoidPortal.X.Member follows the same path as the member it
        /// edits.
        /// </summary>
        public static class HuntressVoidPortal
        {
            /// <summary>
            /// A subscriber supplies an ILContext.Manipulator, a delegate that receives the
            /// ILContext of GetSkillDef and can rewrite that method's instructions. The method's
            /// own body is edited, in contrast to the On hook whose delegate type appears as the
            /// type argument of the call.
            /// </summary>
            public static event ILContext.Manipulator GetSkillDef
            {
                add
                {
                    // Instance | Public | NonPublic finds GetSkillDef whatever its access level,
                    // and the empty Type[] picks the overload with no parameters. The global::
                    // prefix is required: inside namespace IL.DralaTo the bare name
                    // DralaTo.Content.HuntressVoidPortal would resolve to this class, not to the
                    // target.
                    HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.hook_GetSkillDef>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("GetSkillDef", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
                remove
                {
                    // Removal repeats the add accessor's lookup so that Unmodify addresses the
                    // same GetSkillDef that Modify changed. When editing either accessor, keep
                    // both lookups identical in name, flags and parameter types.
                    HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.hook_GetSkillDef>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("GetSkillDef", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Init is likewise resolved as a parameterless instance method. A manipulator added
            /// here edits only that one method, so an Init overload that takes parameters would be
            /// left untouched.
            /// </summary>
            public static event ILContext.Manipulator Init
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.hook_Init>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("Init", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.hook_Init>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("Init", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// CreateVoidBlinkEffect is looked up with BindingFlags.Static instead of Instance. A
            /// lookup with Instance alone would not match a static method, so the flags must follow
            /// how the target is declared.
            /// </summary>
            public static event ILContext.Manipulator CreateVoidBlinkEffect
            {
                add
                {
                    // The Type[] holding typeof(CharacterBody) selects the overload whose
                    // parameter list is (CharacterBody). An overload that took a CharacterBody
                    // plus a second argument would not be matched.
                    HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.hook_CreateVoidBlinkEffect>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("CreateVoidBlinkEffect", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                    {
                        typeof(CharacterBody)
                    }, null), value);
                }
                // Uses the same static flags and CharacterBody parameter as the add accessor, so
                // Unmodify is given the method that Modify edited.
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.hook_CreateVoidBlinkEffect>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("CreateVoidBlinkEffect", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                    {
                        typeof(CharacterBody)
                    }, null), value);
                }
            }

            /// <summary>
            /// AddVoidOverlay is resolved with the same static flags and the same single
            /// CharacterBody parameter as CreateVoidBlinkEffect. If either target's signature or
            /// static-ness changes, the matching Type[] and flags must change in both of its
            /// accessors.
            /// </summary>
            public static event ILContext.Manipulator AddVoidOverlay
            {
                add
                {
                    HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.hook_AddVoidOverlay>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("AddVoidOverlay", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                    {
                        typeof(CharacterBody)
                    }, null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.hook_AddVoidOverlay>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetMethod("AddVoidOverlay", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                    {
                        typeof(CharacterBody)
                    }, null), value);
                }
            }

            /// <summary>
            /// GetConstructor with the empty Type[] finds the parameterless instance constructor of
            /// HuntressVoidPortal. A manipulator here works on that constructor's IL, and in C#
            /// this includes any instance field initializers the class declares.
            /// </summary>
            public static event ILContext.Manipulator ctor
            {
                add
                {
                    // Only BindingFlags.Instance is set, so a static constructor is never returned
                    // by this lookup.
                    HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
                remove
                {
                    HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                }
            }

            /// <summary>
            /// Mirrors the nested type HuntressVoidPortal.SyncVoidOverlay. Every lookup inside uses
            /// typeof(global::...HuntressVoidPortal.SyncVoidOverlay), so these events edit that
            /// type's members and none of the outer class's.
            /// </summary>
            public static class SyncVoidOverlay
            {
                /// <summary>
                /// This event and ctor_NetworkInstanceId below target two constructors of
                /// SyncVoidOverlay that differ only in their parameter lists. The empty Type[] here
                /// picks the one that takes no arguments.
                /// </summary>
                public static event ILContext.Manipulator ctor
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay.hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay.hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                }

                /// <summary>
                /// The NetworkInstanceId suffix gives this second constructor event a name distinct
                /// from ctor. Its lookup picks the constructor whose only parameter is a
                /// NetworkInstanceId.
                /// </summary>
                public static event ILContext.Manipulator ctor_NetworkInstanceId
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay.hook_ctor_NetworkInstanceId>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(NetworkInstanceId)
                        }, null), value);
                    }
                    // Must pass the same one-element Type[] as the add accessor. An empty array
                    // here would make Unmodify address the parameterless constructor instead.
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay.hook_ctor_NetworkInstanceId>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(NetworkInstanceId)
                        }, null), value);
                    }
                }

                /// <summary>
                /// Serialize is matched by its single NetworkWriter parameter, and Deserialize
                /// below by a single NetworkReader. Each event edits only its own method, so an IL
                /// change to one of them leaves the other as it was.
                /// </summary>
                public static event ILContext.Manipulator Serialize
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay.hook_Serialize>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetMethod("Serialize", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(NetworkWriter)
                        }, null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay.hook_Serialize>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetMethod("Serialize", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(NetworkWriter)
                        }, null), value);
                    }
                }

                /// <summary>
                /// Deserialize is found as an instance method taking a NetworkReader. Because it is
                /// looked up separately from Serialize, the two can be manipulated or left alone
                /// independently.
                /// </summary>
                public static event ILContext.Manipulator Deserialize
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay.hook_Deserialize>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetMethod("Deserialize", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(NetworkReader)
                        }, null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay.hook_Deserialize>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetMethod("Deserialize", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(NetworkReader)
                        }, null), value);
                    }
                }

                /// <summary>
                /// OnReceived is taken as a parameterless instance method. As with every other
                /// event here, the result is not cached, so each += and -= performs its own
                /// reflection lookup.
                /// </summary>
                public static event ILContext.Manipulator OnReceived
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay.hook_OnReceived>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetMethod("OnReceived", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay.hook_OnReceived>(typeof(global::DralaTo.Content.HuntressVoidPortal.SyncVoidOverlay).GetMethod("OnReceived", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                }
            }

            /// <summary>
            /// Mirrors the nested type ApplyVoidDoT, with one method event and one constructor
            /// event.
            /// </summary>
            public static class ApplyVoidDoT
            {
                /// <summary>
                /// OnDamageDealtServer is matched on a single DamageReport parameter with Instance
                /// binding, so the target must be an instance method of ApplyVoidDoT rather than a
                /// static one.
                /// </summary>
                public static event ILContext.Manipulator OnDamageDealtServer
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT.hook_OnDamageDealtServer>(typeof(global::DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT).GetMethod("OnDamageDealtServer", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(DamageReport)
                        }, null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT.hook_OnDamageDealtServer>(typeof(global::DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT).GetMethod("OnDamageDealtServer", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(DamageReport)
                        }, null), value);
                    }
                }

                /// <summary>
                /// Targets ApplyVoidDoT's parameterless constructor. It does not clash with the
                /// outer class's ctor event, because each event is declared in a different static
                /// class.
                /// </summary>
                public static event ILContext.Manipulator ctor
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT.hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT.hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.ApplyVoidDoT).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                }
            }

            /// <summary>
            /// Mirrors the nested type RemoveVoidDotServer. Its four events cover
            /// RemoveContributorServer, OnEnable, OnDisable and the parameterless constructor.
            /// </summary>
            public static class RemoveVoidDotServer
            {
                /// <summary>
                /// RemoveContributorServer is looked up as an instance method taking one
                /// CharacterBody. That is the same parameter shape as the outer static
                /// CreateVoidBlinkEffect, but with Instance rather than Static flags.
                /// </summary>
                public static event ILContext.Manipulator RemoveContributorServer
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer.hook_RemoveContributorServer>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetMethod("RemoveContributorServer", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(CharacterBody)
                        }, null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer.hook_RemoveContributorServer>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetMethod("RemoveContributorServer", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(CharacterBody)
                        }, null), value);
                    }
                }

                /// <summary>
                /// OnEnable and OnDisable below are both parameterless instance methods. Each has
                /// its own event, so IL edits made to one do not reach the other.
                /// </summary>
                public static event ILContext.Manipulator OnEnable
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer.hook_OnEnable>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer.hook_OnEnable>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                }

                public static event ILContext.Manipulator OnDisable
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer.hook_OnDisable>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetMethod("OnDisable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer.hook_OnDisable>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetMethod("OnDisable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                }

                /// <summary>
                /// Parameterless instance constructor of RemoveVoidDotServer, resolved through
                /// GetConstructor. GetMethod does not return constructors.
                /// </summary>
                public static event ILContext.Manipulator ctor
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer.hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer.hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.RemoveVoidDotServer).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                }
            }

            /// <summary>
            /// Mirrors the nested type InVoidPortal and holds ten events, the most of any class
            /// here. Four of its targets take an orig delegate as their first parameter.
            /// </summary>
            public static class InVoidPortal
            {
                /// <summary>
                /// OnEnter, AddVelocity, FixedUpdate, OnExit and GetMinimumInterruptPriority are
                /// all found as parameterless instance methods of InVoidPortal.
                /// </summary>
                public static event ILContext.Manipulator OnEnter
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_OnEnter>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("OnEnter", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_OnEnter>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("OnEnter", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                }

                /// <summary>
                /// The target's first parameter is an
                /// On.RoR2.MusicController.orig_UpdateTeleporterParameters delegate and its second
                /// a MusicController. The method edited here is therefore InVoidPortal's own
                /// handler that receives the original call, not
                /// MusicController.UpdateTeleporterParameters itself, and IL changes land only in
                /// that handler's body.
                /// </summary>
                public static event ILContext.Manipulator MusicController_UpdateTeleporterParameters
                {
                    add
                    {
                        // All five parameter types must be listed in declaration order.
                        // TeleporterInteraction, Transform and CharacterBody follow orig and self,
                        // so the lookup matches the handler's full signature.
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_MusicController_UpdateTeleporterParameters>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("MusicController_UpdateTeleporterParameters", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(On.RoR2.MusicController.orig_UpdateTeleporterParameters),
                            typeof(MusicController),
                            typeof(TeleporterInteraction),
                            typeof(Transform),
                            typeof(CharacterBody)
                        }, null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_MusicController_UpdateTeleporterParameters>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("MusicController_UpdateTeleporterParameters", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(On.RoR2.MusicController.orig_UpdateTeleporterParameters),
                            typeof(MusicController),
                            typeof(TeleporterInteraction),
                            typeof(Transform),
                            typeof(CharacterBody)
                        }, null), value);
                    }
                }

                /// <summary>
                /// Same shape as the previous event: orig_UpdateForCamera, then a CharacterModel
                /// and a CameraRigController. This edits InVoidPortal's handler for
                /// CharacterModel.UpdateForCamera, not the game method it receives.
                /// </summary>
                public static event ILContext.Manipulator CharacterModel_UpdateForCamera
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_CharacterModel_UpdateForCamera>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("CharacterModel_UpdateForCamera", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(On.RoR2.CharacterModel.orig_UpdateForCamera),
                            typeof(CharacterModel),
                            typeof(CameraRigController)
                        }, null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_CharacterModel_UpdateForCamera>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("CharacterModel_UpdateForCamera", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(On.RoR2.CharacterModel.orig_UpdateForCamera),
                            typeof(CharacterModel),
                            typeof(CameraRigController)
                        }, null), value);
                    }
                }

                /// <summary>
                /// Handler for CharacterModel.UpdateOverlays whose parameters are only orig and the
                /// CharacterModel. If the handler gained or lost a parameter, this two-entry Type[]
                /// would no longer match it.
                /// </summary>
                public static event ILContext.Manipulator CharacterModel_UpdateOverlays
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_CharacterModel_UpdateOverlays>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("CharacterModel_UpdateOverlays", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(On.RoR2.CharacterModel.orig_UpdateOverlays),
                            typeof(CharacterModel)
                        }, null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_CharacterModel_UpdateOverlays>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("CharacterModel_UpdateOverlays", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(On.RoR2.CharacterModel.orig_UpdateOverlays),
                            typeof(CharacterModel)
                        }, null), value);
                    }
                }

                /// <summary>
                /// typeof(Vector3).MakeByRefType() is needed because the handler's third parameter
                /// is passed by reference, as ref or out, and plain typeof(Vector3) would not match
                /// it. The global:: prefix stops RoR2.CharacterAI.BaseAI.Target from being looked
                /// up through the enclosing IL namespace.
                /// </summary>
                public static event ILContext.Manipulator Target_GetBullseyePosition
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_Target_GetBullseyePosition>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("Target_GetBullseyePosition", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(On.RoR2.CharacterAI.BaseAI.Target.orig_GetBullseyePosition),
                            typeof(global::RoR2.CharacterAI.BaseAI.Target),
                            typeof(Vector3).MakeByRefType()
                        }, null), value);
                    }
                    remove
                    {
                        // The by-ref Vector3 must also appear here, so that Unmodify receives the
                        // same handler that Modify edited.
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_Target_GetBullseyePosition>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("Target_GetBullseyePosition", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]
                        {
                            typeof(On.RoR2.CharacterAI.BaseAI.Target.orig_GetBullseyePosition),
                            typeof(global::RoR2.CharacterAI.BaseAI.Target),
                            typeof(Vector3).MakeByRefType()
                        }, null), value);
                    }
                }

                /// <summary>
                /// AddVelocity is resolved on its own. A manipulator added here sees only that
                /// method's IL, not the IL of the other InVoidPortal methods.
                /// </summary>
                public static event ILContext.Manipulator AddVelocity
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_AddVelocity>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("AddVelocity", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_AddVelocity>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("AddVelocity", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                }

                /// <summary>
                /// FixedUpdate is found by name with no parameters and Instance binding. A static
                /// FixedUpdate would not be returned by this lookup.
                /// </summary>
                public static event ILContext.Manipulator FixedUpdate
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_FixedUpdate>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("FixedUpdate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_FixedUpdate>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("FixedUpdate", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                }

                /// <summary>
                /// OnExit follows the same parameterless instance lookup as OnEnter. Each has its
                /// own event, so the two can be edited independently.
                /// </summary>
                public static event ILContext.Manipulator OnExit
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_OnExit>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("OnExit", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_OnExit>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("OnExit", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                }

                /// <summary>
                /// GetMinimumInterruptPriority is matched by name and an empty parameter list only.
                /// GetMethod ignores the return type, so a changed return type would still be
                /// found, whereas added parameters would not.
                /// </summary>
                public static event ILContext.Manipulator GetMinimumInterruptPriority
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("GetMinimumInterruptPriority", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_GetMinimumInterruptPriority>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetMethod("GetMinimumInterruptPriority", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                }

                /// <summary>
                /// Targets InVoidPortal's parameterless constructor. Like every ctor event in this
                /// file, it uses GetConstructor because GetMethod never returns constructors.
                /// </summary>
                public static event ILContext.Manipulator ctor
                {
                    add
                    {
                        HookEndpointManager.Modify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                    remove
                    {
                        HookEndpointManager.Unmodify<On.DralaTo.Content.HuntressVoidPortal.InVoidPortal.hook_ctor>(typeof(global::DralaTo.Content.HuntressVoidPortal.InVoidPortal).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null), value);
                    }
                }
            }
        }
    }
}
