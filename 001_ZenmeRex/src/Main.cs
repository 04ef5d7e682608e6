/*
 * Plugs into the content framework's startup and then retunes several of its items, monsters,
 * elites and skills. On.Base.ProcessInitialContent takes over entries declared in Base's own
 * assembly and gates each one behind a separate legacy config file, while entries from other
 * assemblies go to the original. The IL hook edits Base.Awake's assembly scan, and the On hook
 * runs AfterContentLoaded once the original Awake has returned. AfterContentLoaded checks each
 * content type, unsubscribes some of the framework's handlers and installs this class's
 * replacements. Its statRecalc flag decides whether a single shared RecalculateStats hook is
 * added.
 */
using BepInEx;
using BepInEx.Configuration;
using EntityStates;
using DralaTo;
using static DralaTo.Content.HealOnSkillUse;
using Mono.Cecil.Cil;
using MonoMod.Cil;
using RoR2;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Networking;
using BurrowNew = TalneLin.Content.Monsters.States.Burrow;

namespace ZenmeRex
{
    [BepInPlugin("_com.modauthor.ZenmeRex", "ZenmeRex", "1.0.0")]
    public partial class Main : BaseUnityPlugin
    {
        /// <summary>
        /// Null until Awake assigns it; Base_ProcessInitialContent binds one bool entry per content
        /// entry on it.
        /// </summary>
        public static ConfigFile SpikestripContentLegacyConfig;

        /// <summary>
        /// Reads Base.enabledContentTypes, so the answer only reflects content already handled by
        /// Base; AfterContentLoaded calls it only after Base's original Awake has returned.
        /// </summary>
        public static bool ContentEnabled<T>() where T : SpikestripContentBase
        {
            return Base.enabledContentTypes.Contains(typeof(T));
        }

        public void Awake()
        {
            // The second argument asks BepInEx to save the file as soon as it is created, so the
            // file exists even before any entry is bound.
            SpikestripContentLegacyConfig = new ConfigFile(Paths.ConfigPath + "\\Spikestrip 2.0 Legacy.cfg", true);

            // The IL hook rewrites the body of Base.Awake, and the On hook wraps that rewritten
            // body, so the file filter is already in place when AfterContentLoaded runs.
            On.DralaTo.Base.ProcessInitialContent += Base_ProcessInitialContent;

            IL.DralaTo.Base.Awake += Base_Awake;

            On.DralaTo.Base.Awake += Base_Awake1;

            On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.OnSkillActivatedAuthority += HealOnSkillUseBehaviour_OnSkillActivatedAuthority;
        }

        /// <summary>
        /// Handles only content whose type lives in the same assembly as Base. Disabled entries are
        /// just marked processed. Enabled entries with no DependsOn, or whose DependsOn is not
        /// among the initial types, are initialised only if their legacy config entry is true.
        /// Entries whose dependency is among the initial types are queued instead.
        /// </summary>
        private void Base_ProcessInitialContent(On.DralaTo.Base.orig_ProcessInitialContent orig, Base self, SpikestripContentBase initialContent, IEnumerable<Type> allInitialContentTypes)
        {
            if (initialContent.GetType().Assembly == self.GetType().Assembly)
            {
                if (initialContent.IsEnabled)
                {
                    if (initialContent.DependsOn == null || !allInitialContentTypes.Contains(initialContent.DependsOn))
                    {
                        // The key is built as section "Legacy <section>" and name "Enable <name>",
                        // both passed through SafeForConfig. The default is false, so every such
                        // entry stays off until the user turns it on in the legacy file.
                        if (SpikestripContentLegacyConfig.Bind<bool>("Legacy " + self.SafeForConfig(initialContent.ConfigSection), "Enable " + self.SafeForConfig(initialContent.ConfigName), false, "Enable/Disable : " + self.SafeForConfig(initialContent.ConfigName)).Value)
                        {
                            initialContent.Init();
                        }
                    }
                    else
                    {
                        Base.waitingDependentContent.Add(initialContent);
                        // Returning here skips the processedContentTypes mark below, leaving the
                        // entry only in waitingDependentContent.
                        return;
                    }
                }

                // Reached for disabled entries and for enabled ones whether or not Init ran, so a
                // config value of false still counts as processed.
                Base.processedContentTypes.Add(initialContent.GetType());
            }
            else orig(self, initialContent, allInitialContentTypes);
        }

        /// <summary>
        /// The original heal handler runs only when the activated skill consumes at least one
        /// stock. A stockToConsume of zero or below returns without calling orig, so no heal
        /// occurs.
        /// </summary>
        private void HealOnSkillUseBehaviour_OnSkillActivatedAuthority(On.DralaTo.Content.HealOnSkillUse.HealOnSkillUseBehaviour.orig_OnSkillActivatedAuthority orig, HealOnSkillUseBehaviour self, GenericSkill genericSkill)
        {
            // Only heals if skill is not infinite stocks
            if (genericSkill.skillDef.stockToConsume > 0)
            {
                orig(self, genericSkill);
            }
        }

        /// <summary>
        /// Calling orig first means Base's content setup, including the filtered file scan, has
        /// finished and enabledContentTypes is filled before any adjustment below reads it.
        /// </summary>
        private void Base_Awake1(On.DralaTo.Base.orig_Awake orig, Base self)
        {
            orig(self);

            AfterContentLoaded();
        }

        /// <summary>
        /// Finds the local that stores the result of DirectoryInfo.GetFiles("*.dll"). Right after
        /// that store it reloads the array, drops every file whose name contains "MMHOOK", and
        /// stores the shorter array back. For example, [A.dll, MMHOOK_B.dll] becomes [A.dll] before
        /// Awake iterates it. The match is case-sensitive.
        /// </summary>
        private void Base_Awake(ILContext il)
        {
            ILCursor c = new ILCursor(il);

            // Placeholder only; MatchStloc's out parameter overwrites it when the
            // three-instruction pattern is found.
            int locFileInfosIndex = -1;
            bool found = c.TryGotoNext(MoveType.After,
                    x => x.MatchLdstr("*.dll"),
                    x => x.MatchCallvirt<DirectoryInfo>("GetFiles"),
                    x => x.MatchStloc(out locFileInfosIndex)
                );

            if (found)
            {
                c.Emit(OpCodes.Ldloc, locFileInfosIndex);
                c.EmitDelegate<Func<FileInfo[], FileInfo[]>>(fis => fis.Where(fi => !fi.Name.Contains("MMHOOK")).ToArray());
                c.Emit(OpCodes.Stloc, locFileInfosIndex);
            }
            else
            {
                // On a failed match, Awake keeps its unfiltered file list; nothing beyond this log
                // happens.
                Logger.LogError("CRITICAL! Awake IL failed!");
            }
        }

        /// <summary>
        /// Each block runs only when ContentEnabled reports its type. Most blocks follow one
        /// pattern: remove the framework's own event handler, add a replacement from this class,
        /// and overlay the item's text tokens.
        /// </summary>
        public void AfterContentLoaded()
        {
            // Handle Elite Ramps
            foreach (var tuple in SpikestripEliteRamps.eliteRamps)
            {
                R2API.EliteRamp.AddRamp(tuple.eliteDef, tuple.rampTexture as Texture2D);
            }
            // Cleared once the ramps are registered, so the list no longer holds entries that were
            // already passed to EliteRamp.
            SpikestripEliteRamps.eliteRamps.Clear();

            // The bundle path is the plugin's own path with "ZenmeRex.dll" swapped for
            // "zenmerexassets", so it depends on the assembly keeping exactly that file name. Only
            // the Torpor block reads from the bundle.
            var bundle = AssetBundle.LoadFromFile(Assembly.GetExecutingAssembly().Location.Replace("ZenmeRex.dll", "zenmerexassets"));

            // Set by the BloodyMask and BLESSING blocks; checked at the end so
            // CharacterBody_RecalculateStats is subscribed at most once per call.
            var statRecalc = false;

            if (ContentEnabled<GarviRio.BloodyMask>())
            {
                statRecalc = true;

                // The removed handler's bleed effect is replaced by
                // CharacterBody_RecalculateStats, which adds 5 bleed chance per stack of the
                // bloody buff.
                On.RoR2.CharacterBody.RecalculateStats -= GarviRio.BloodyMask.instance.CharacterBody_RecalculateStats;

                R2API.LanguageAPI.AddOverlay(GarviRio.BloodyMask.instance.ItemDef.pickupToken, "Gain a stacking chance to bleed enemies during combat. Taking damage removes all stacks and puts the item on cooldown.");
            }

            if (ContentEnabled<TalneLin.Content.Interactibles.CloakedShrine>())
            {
                // Replaces the spawn card's per-stage cap with -1.
                TalneLin.Content.Interactibles.CloakedShrine.instance.InteractableSpawnCard.maxSpawnsPerStage = -1;
            }

            if (ContentEnabled<TalneLin.Content.Monsters.SigmaConstruct>())
            {
                // Adds the monster to its own category on three more stages; the third stage name
                // is produced by CommonStages.Simulacrum.
                TalneLin.Content.Monsters.SigmaConstruct.instance.AddMonster(TalneLin.Content.Monsters.SigmaConstruct.instance.scriptableObject.CharacterCategory, "FBLScene");
                TalneLin.Content.Monsters.SigmaConstruct.instance.AddMonster(TalneLin.Content.Monsters.SigmaConstruct.instance.scriptableObject.CharacterCategory, "forgottenhaven");
                TalneLin.Content.Monsters.SigmaConstruct.instance.AddMonster(TalneLin.Content.Monsters.SigmaConstruct.instance.scriptableObject.CharacterCategory, CommonStages.Simulacrum("skymeadow"));

                // The four new state types are registered before the state machine and skills
                // below are pointed at them.
                SpikestripContentBase.entityStateTypeContent.Add(typeof(BurrowNew));
                SpikestripContentBase.entityStateTypeContent.Add(typeof(ClosedNew));
                SpikestripContentBase.entityStateTypeContent.Add(typeof(OpenedNew));
                SpikestripContentBase.entityStateTypeContent.Add(typeof(SigmaBeamNew));

                var statemachine = TalneLin.Content.Monsters.SigmaConstruct.instance.BodyPrefab.GetComponent<EntityStateMachine>();
                statemachine.initialStateType = new SerializableEntityStateType(typeof(ClosedNew));
                statemachine.mainStateType = new SerializableEntityStateType(typeof(ClosedNew));
                var skills = TalneLin.Content.Monsters.SigmaConstruct.instance.scriptableObject.Skills;
                // Indexes the first two skill entries directly, so the scriptable object must hold
                // at least two.
                skills[0].activationState = new SerializableEntityStateType(typeof(BurrowNew));
                skills[1].activationState = new SerializableEntityStateType(typeof(SigmaBeamNew));

                TalneLin.Content.Monsters.SigmaConstruct.instance.BodyPrefab.GetComponent<CharacterBody>().baseMaxHealth = 900;

                var hurtBoxGroup = TalneLin.Content.Monsters.SigmaConstruct.instance.BodyPrefab.GetComponentInChildren<HurtBoxGroup>();
                // Re-runs the hurtbox group's validation step on the prefab after its body values
                // have been changed.
                hurtBoxGroup.OnValidate();
            }

            if (ContentEnabled<GarviRio.ObligiatoryReference>())
            {
                // The shield grant moves out of the stat-coefficient event into the IL edit of
                // RecalculateStats, which converts health after the game has set maxShield.
                R2API.RecalculateStatsAPI.GetStatCoefficients -= GarviRio.ObligiatoryReference.instance.AddMaxShield;

                IL.RoR2.CharacterBody.RecalculateStats += CharacterBody_RecalculateStats_IL;

                R2API.LanguageAPI.AddOverlay(GarviRio.ObligiatoryReference.instance.ItemDef.pickupToken, "Recharge shield by attacking enemies... <color=#FF7F7F>But replace a portion of your health with shield that cannot recharge naturally.</style>");
            }

            if (ContentEnabled<GarviRio.Voiditem>())
            {
                // All three of the item's handlers are removed; CartridgeMasterBehaviour.Init is
                // called once the text overlays are set.
                On.RoR2.CharacterBody.OnInventoryChanged -= GarviRio.Voiditem.instance.UpdateItemBehaviour;
                On.RoR2.CharacterBody.AddTimedBuff_BuffDef_float -= GarviRio.Voiditem.instance.CharacterBody_AddTimedBuff_BuffDef_float;
                On.RoR2.DotController.InflictDot_refInflictDotInfo -= GarviRio.Voiditem.instance.DotController_InflictDot_refInflictDotInfo;

                R2API.LanguageAPI.AddOverlay(GarviRio.Voiditem.instance.ItemDef.pickupToken, "Prevent a small amount of debuffs before breaking. Each debuff prevented has a chance to bless ALL of your stats. <style=cIsVoid>Corrupts all Medkits</style>.");
                R2API.LanguageAPI.AddOverlay(GarviRio.Voiditem.instance.ItemDef.descriptionToken, "Prevent <style=cIsUtility>10 debuffs</style> before breaking. Each debuff prevented has a 10% chance to grant you a <style=cIsHealing>Blessing</style>, increasing <style=cIsUtility>ALL stats</style> by <style=cIsUtility>3%</style>. <style=cIsVoid>Corrupts all Medkits</style>.");

                CartridgeMasterBehaviour.Init();
            }

            if (ContentEnabled<GarviRio.BLESSING>())
            {
                statRecalc = true;

                R2API.RecalculateStatsAPI.GetStatCoefficients -= GarviRio.BLESSING.instance.RecalculateStatsAPI_GetStatCoefficients;

                // Swaps the framework's blessing coefficients for the local handler; the regen and
                // armor parts are added separately in CharacterBody_RecalculateStats.
                R2API.RecalculateStatsAPI.GetStatCoefficients += RecalculateStatsAPI_GetStatCoefficients;
            }

            if (ContentEnabled<TalneLin.Content.Elites.CloakedElite>())
            {
                // Adds a spawn-time cloak for the elite and removes the framework's on-hit handler
                // for it.
                CharacterBody.onBodyStartGlobal += CharacterBody_onBodyStartGlobal;

                On.RoR2.GlobalEventManager.OnHitEnemy -= TalneLin.Content.Elites.CloakedElite.instance.GlobalEventManager_OnHitEnemy;
            }

            if (ContentEnabled<TalneLin.Content.Elites.RagingElite>())
            {
                var projectileController = TalneLin.Content.Elites.RagingElite.deathProjectile.GetComponent<RoR2.Projectile.ProjectileController>();

                // Moves the death projectile onto the projectile layer. Its ghost prefab is then
                // re-parented under the projectile and loses its ProjectileGhostController, so the
                // visuals travel as a child object and are not a separately spawned ghost.
                TalneLin.Content.Elites.RagingElite.deathProjectile.layer = LayerIndex.projectile.intVal;

                var ghostGo = projectileController.ghostPrefab;
                ghostGo.transform.SetParent(TalneLin.Content.Elites.RagingElite.deathProjectile.transform);
                UnityEngine.Object.DestroyImmediate(ghostGo.GetComponent<RoR2.Projectile.ProjectileGhostController>());

                var spheres = ghostGo.transform.Find("Spheres");
                if (spheres)
                {
                    // Gives the ghost's "Spheres" child a TeamAreaIndicator, tied to the
                    // projectile's TeamFilter, with one material for players and one for monsters.
                    var areaIndicator = spheres.gameObject.AddComponent<TeamAreaIndicator>();

                    areaIndicator.teamFilter = projectileController.GetComponent<TeamFilter>();

                    var timerSphere = spheres.Find("Timer Sphere")?.GetComponent<Renderer>();
                    timerSphere.material = Addressables.LoadAssetAsync<Material>("RoR2/Base/Common/matTeamAreaIndicatorIntersectionMonster.mat").WaitForCompletion();
                    areaIndicator.areaIndicatorRenderers = new Renderer[] { timerSphere };
                    areaIndicator.teamMaterialPairs = new TeamAreaIndicator.TeamMaterialPair[]
                    {
                        new TeamAreaIndicator.TeamMaterialPair { teamIndex = TeamIndex.Player, sharedMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/Common/matTeamAreaIndicatorIntersectionPlayer.mat").WaitForCompletion() },
                        new TeamAreaIndicator.TeamMaterialPair { teamIndex = TeamIndex.Monster, sharedMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/Common/matTeamAreaIndicatorIntersectionMonster.mat").WaitForCompletion() }
                    };

                    var particle = spheres.transform.Find("Particle System");
                    if (particle)
                    {
                        particle.localScale = Vector3.one * 0.5f;
                    }
                }
                // Cleared only after ghostGo was captured and re-parented above; from then on the
                // projectile spawns no ghost.
                projectileController.ghostPrefab = null;

                RagingEliteProjectileSpawner.Init();
            }

            if (ContentEnabled<DralaTo.Content.LunarVault>())
            {
                // Sets the vault opening duration to 90.
                DralaTo.Content.LunarVault.LunarVaultOpening.duration = 90;
            }

            if (ContentEnabled<TalneLin.Content.Skills.Torpor>())
            {
                // Loads one sprite named "texTorporIcon" and uses it for the skill def, its
                // scriptable object, the unlockable and the achievement.
                var icon = bundle.LoadAsset<Sprite>("texTorporIcon");

                TalneLin.Content.Skills.Torpor.scriptableObject.SkillIcon = icon;
                TalneLin.Content.Skills.Torpor.instance.SkillDef.icon = icon;
                TalneLin.Content.Skills.Torpor.instance.VoidUnlockableDef.achievementIcon = icon;
                TalneLin.Content.Skills.Torpor.instance.VoidAchievementDef.achievedIcon = icon;
            }

            if (ContentEnabled<DralaTo.Content.PotMobile>())
            {
                // Adds the monster to the "Basic Monsters" category on "drybasin". It also swaps
                // its alive-loop sounds, shrinks the model to 0.55 scale and sets the goo trail to
                // 1 damage per second.
                DralaTo.Content.PotMobile.instance.AddMonster("Basic Monsters", "drybasin");

                var sfxLocator = DralaTo.Content.PotMobile.instance.BodyPrefab.GetComponent<SfxLocator>();
                sfxLocator.aliveLoopStart = "Play_clayboss_walk_loop";
                sfxLocator.aliveLoopStop = "Stop_clayboss_walk_loop";

                var modelLocator = DralaTo.Content.PotMobile.instance.BodyPrefab.GetComponent<ModelLocator>();
                modelLocator.modelTransform.localScale = Vector3.one * 0.55f;

                var aura = DralaTo.Content.PotMobile.GooTrailPrefab.GetComponent<DralaTo.Content.PotMobile.PotMobileDamageTrail>();
                aura.damagePerSecond = 1f;
            }

            // Subscribed whatever content is enabled, because the elite tiers only exist once
            // CombatDirector.Init has run.
            On.RoR2.CombatDirector.Init += CombatDirector_Init;

            if (statRecalc)
            {
                // One hook serves both the BloodyMask and BLESSING adjustments; each part inside
                // checks its own content.
                On.RoR2.CharacterBody.RecalculateStats += CharacterBody_RecalculateStats;
            }
        }

        private void CharacterBody_onBodyStartGlobal(CharacterBody body)
        {
            // Runs only on the server, for bodies that already carry the elite's affix buff when
            // they start, and grants 20 seconds each of Cloak and CloakSpeed.
            if (NetworkServer.active && body.HasBuff(TalneLin.Content.Elites.CloakedElite.instance.AffixBuff))
            {
                body.AddTimedBuff(RoR2Content.Buffs.Cloak, 20);
                body.AddTimedBuff(RoR2Content.Buffs.CloakSpeed, 20);
            }
        }

        /// <summary>
        /// Each stack adds 0.03 to four multiplier bonuses and 3 crit. For example, 2 stacks give
        /// 0.06, which means +6% health, move speed, damage and attack speed, plus 6 crit chance.
        /// </summary>
        private void RecalculateStatsAPI_GetStatCoefficients(CharacterBody sender, R2API.RecalculateStatsAPI.StatHookEventArgs args)
        {
            int itemCount = sender.inventory ? sender.inventory.GetItemCount(GarviRio.BLESSING.instance.ItemDef) : 0;
            if(itemCount > 0)
            {
                float bonusMult = 0.03f * itemCount;
                args.healthMultAdd += bonusMult;
                args.moveSpeedMultAdd += bonusMult;
                args.damageMultAdd += bonusMult;
                args.attackSpeedMultAdd += bonusMult;
                args.critAdd += bonusMult * 100;
            }
        }

        /// <summary>
        /// Moves first to the HasBuff check for AffixBlue and then to the next set_maxShield call
        /// after it; the &amp;&amp; means the second search runs only if the first succeeded. The
        /// injected delegate runs after that assignment and moves part of maxHealth into maxShield.
        /// </summary>
        private void CharacterBody_RecalculateStats_IL(ILContext il)
        {
            ILCursor c = new ILCursor(il);

            bool found = c.TryGotoNext(MoveType.After,
                    x => x.MatchLdarg(0),
                    x => x.MatchLdsfld(typeof(RoR2Content.Buffs).GetField("AffixBlue")),
                    x => x.MatchCall<CharacterBody>("HasBuff"))
                &&
                c.TryGotoNext(MoveType.After,
                    x => x.MatchCall<CharacterBody>("set_maxShield"));
            if (found)
            {
                c.Emit(OpCodes.Ldarg_0);
                c.EmitDelegate<Action<CharacterBody>>((cb) =>
                {
                    int iObligiatoryReferenceCount = cb.inventory ? cb.inventory.GetItemCount(GarviRio.ObligiatoryReference.instance.ItemDef) : 0;
                    if (iObligiatoryReferenceCount > 0)
                    {
                        // Converts 40% of health with one stack, shrinking to 90% of that for each further stack
                        float effectStr = 0.4f * Mathf.Pow(0.9f, iObligiatoryReferenceCount - 1);

                        float transfer = cb.maxHealth * effectStr;

                        cb.maxHealth -= transfer;
                        cb.maxShield += transfer;
                    }
                });
            }
            else
            {
                // On a failed match no health is converted, and the framework's original shield
                // handler has already been removed.
                Logger.LogError("Inperfect Construct IL failed!");
            }
        }

        /// <summary>
        /// Runs after the original Init has built eliteTiers. Each tier is found by a vanilla elite
        /// it contains, or else by cost multiplier: the base cost, 6 times base, or halfway between
        /// 1 and base. Any of the three can still be null when neither search matches.
        /// </summary>
        private void CombatDirector_Init(On.RoR2.CombatDirector.orig_Init orig)
        {
            orig();

            var mixEnemyTier = CombatDirector.eliteTiers.FirstOrDefault(tier => Array.IndexOf(tier.eliteTypes, RoR2Content.Elites.Fire) >= 0) ?? CombatDirector.eliteTiers.FirstOrDefault(tier => tier.costMultiplier == CombatDirector.baseEliteCostMultiplier);
            var poolEnemyTier = CombatDirector.eliteTiers.FirstOrDefault(tier => Array.IndexOf(tier.eliteTypes, RoR2Content.Elites.Poison) >= 0) ?? CombatDirector.eliteTiers.FirstOrDefault(tier => tier.costMultiplier == CombatDirector.baseEliteCostMultiplier * 6);
            var honorEnemyTier = CombatDirector.eliteTiers.FirstOrDefault(tier => Array.IndexOf(tier.eliteTypes, RoR2Content.Elites.FireHonor) >= 0) ?? CombatDirector.eliteTiers.FirstOrDefault(tier => tier.costMultiplier == Mathf.LerpUnclamped(1, CombatDirector.baseEliteCostMultiplier, 0.50f));

            EnsureAppropriateEliteTier<DralaTo.Content.WarpedElite>(DralaTo.Content.WarpedElite.instance, mixEnemyTier, poolEnemyTier, honorEnemyTier);
            EnsureAppropriateEliteTier<DralaTo.Content.PlatedElite>(DralaTo.Content.PlatedElite.instance, mixEnemyTier, poolEnemyTier, honorEnemyTier);
            EnsureAppropriateEliteTier<TalneLin.Content.Elites.CloakedElite>(TalneLin.Content.Elites.CloakedElite.instance, mixEnemyTier, poolEnemyTier, honorEnemyTier);
            EnsureAppropriateEliteTier<TalneLin.Content.Elites.RagingElite>(TalneLin.Content.Elites.RagingElite.instance, mixEnemyTier, poolEnemyTier, honorEnemyTier);
        }
        /// <summary>
        /// Appends only when the elite is absent, so repeated calls leave one copy in the tier.
        /// </summary>
        public static void AddEliteToTier(CombatDirector.EliteTierDef tier, EliteDef eliteDef)
        {
            var indexInTier = Array.IndexOf(tier.eliteTypes, eliteDef);
            if (indexInTier < 0)
            {
                HG.ArrayUtils.ArrayAppend(ref tier.eliteTypes, ref eliteDef);
            }
        }

        /// <summary>
        /// Removes only the first occurrence found by IndexOf, shrinking the array by one; an
        /// absent elite leaves the tier unchanged.
        /// </summary>
        public static void RemoveEliteFromTier(CombatDirector.EliteTierDef tier, EliteDef eliteDef)
        {
            var indexInTier = Array.IndexOf(tier.eliteTypes, eliteDef);
            if (indexInTier >= 0)
            {
                HG.ArrayUtils.ArrayRemoveAtAndResize(ref tier.eliteTypes, indexInTier, 1);
            }
        }

        /// <summary>
        /// Runs after the original so its additions stack on the finished stats. Blessing stacks
        /// add 0.03 × count × level regen and the same fraction of base-plus-level armor. For
        /// example, at level 5 with 20 base armor, 0 armor per level and 2 stacks, that is +0.3
        /// regen and +1.2 armor.
        /// </summary>
        private void CharacterBody_RecalculateStats(On.RoR2.CharacterBody.orig_RecalculateStats orig, CharacterBody self)
        {
            orig(self);

            if (GarviRio.BloodyMask.bloody)
            {
                var bloodyCount = self.GetBuffCount(GarviRio.BloodyMask.bloody);
                if (bloodyCount > 0)
                {
                    self.bleedChance += 5 * bloodyCount;
                }
            }

            if (GarviRio.BLESSING.instance != null)
            {
                int itemCount = self.inventory ? self.inventory.GetItemCount(GarviRio.BLESSING.instance.ItemDef) : 0;
                if (itemCount > 0)
                {
                    float bonusMult = 0.03f * itemCount;
                    self.regen += bonusMult * self.level;
                    float extraArmor = self.baseArmor + (self.level - 1) * self.levelArmor;
                    self.armor += extraArmor * bonusMult;
                }
            }
        }
    }
}
