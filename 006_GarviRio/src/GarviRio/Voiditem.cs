/*
 * Defines a void tier-1 item that corrupts Medkit and absorbs debuffs. Two hooks intercept timed
 * debuffs and damage-over-time on any body. When that body carries a CartridgeBehavior, the effect
 * is dropped and CounterBehavior runs instead. Each absorption plays a burst effect and sound and
 * rolls 10 percent for a BLESSING item, and the tenth swaps one Cartridge stack for the consumed
 * variant. Init must run before play, since it attaches the hooks and builds the two effect
 * prefabs that CounterBehavior reaches through static fields.
 */
using BepInEx;
using BepInEx.Bootstrap;
using DralaTo;
using static GarviRioContent.Core.NoobBase;
using R2API;
using RoR2;
using System;
using System.Security;
using System.Security.Permissions;
using UnityEngine;

namespace GarviRio
{
    class Voiditem : SpikestripItemBase<Voiditem>
    {

        public override string ItemName => "Abyssal Cartridge";

        public override string ItemToken => "AbyssalMedkit";

        public override string ItemPickup => "Cleanse a small amount of debuffs before breaking. Each Debuff has a small chance to give a Stat up buff";

        public override string ItemDescription => "<style=cIsUtility>Cleanse 10</style> debuffs before breaking. Each debuff has a 10% chance to give you a <style=cIsHealing>Blessing</style>. <style=cIsUtility>Each blessing gives a permanent 5% stat up.</style> <style=cIsVoid>Corrupts all Medkits</style>.";

        public override string ItemLore => "The brain. A piece of the spine. A Couple of organs. \n\n Wrap it in skin and flesh. Add Drugs to remove the pain. \n\n ... \n\n I'm Sorry Samuel, I really am. \n\n <style=cEvent>I wont forget you, just like all the others</style>";

        public override ItemTier Tier => ItemTier.VoidTier1;

        /// <summary>
        /// Expression-bodied, so the icon is fetched from the asset bundle on every read of the
        /// property.
        /// </summary>
        public override Sprite ItemIconSprite => NoobAssets.LoadAsset<Sprite>("CartridgeIcon.png");

        public override bool IsEnabled => true;

        /// <summary>
        /// A new one-element array is built on every read, and the Medkit definition is loaded
        /// through the legacy resource path.
        /// </summary>
        public override ItemDef[] ItemsToCorrupt => new ItemDef[] { SpikestripContentBase.LegacyLoad<ItemDef>("ItemDefs/Medkit") };

        public override bool ServerOnlyBehaviour => true;


        public override Type ItemBehaviour => typeof(CartridgeBehavior);

        /// <summary>
        /// Burst effect spawned on every absorbed debuff. It is static so the nested behaviour can
        /// reach it, and it is set up in Init.
        /// </summary>
        public static GameObject woolieEffect;

        /// <summary>
        /// Overwritten by the timed-buff hook with each body that receives a timed buff with a
        /// non-null BuffDef, whether or not it is a debuff and whether or not the body holds the
        /// item.
        /// </summary>
        public static CharacterBody Body;



        /// <summary>
        /// Stackable buff built and added to the buff content list in Init.
        /// </summary>
        public BuffDef ticktick;

        /// <summary>
        /// The pickup and display models both start from the same bundle prefab. The display copy
        /// is cloned without network registration and given an ItemDisplay whose renderer list is
        /// built from the clone. It then goes through the same shader update as the pickup.
        /// </summary>
        public override void AssignItemModels()
        {
            GameObject Cartridge = NoobAssets.LoadAsset<GameObject>("Cartridge.prefab");
            this.ItemPickupModel = SpikestripContentBase.UpdateGameObjectShader(Cartridge, true);

            this.ItemDisplayModel = PrefabAPI.InstantiateClone(Cartridge, "CartDisplay", false);
            ItemDisplay display = this.ItemDisplayModel.AddComponent<ItemDisplay>();
            display.rendererInfos = SpikestripContentBase.GenerateRendererInfos(this.ItemDisplayModel, false);

            this.ItemDisplayModel = SpikestripContentBase.UpdateGameObjectShader(this.ItemDisplayModel, true);
            
        }

        /// <summary>
        /// The hooks are attached right after base setup. The burst prefab gets an EffectComponent
        /// so EffectManager can spawn it, and a DestroyOnTimer of 4 seconds so each spawned copy
        /// removes itself. Its particle material is swapped by an addressable key before it is
        /// registered as an effect definition.
        /// </summary>
        public override void Init()
        {
            base.Init();
            On.RoR2.CharacterBody.AddTimedBuff_BuffDef_float += CharacterBody_AddTimedBuff_BuffDef_float;
            On.RoR2.DotController.InflictDot_refInflictDotInfo += DotController_InflictDot_refInflictDotInfo;

            ticktick = ScriptableObject.CreateInstance<BuffDef>();
            // canStack lets this buff count above one on a single body.
            ticktick.canStack = true;
            SpikestripContentBase.buffDefContent.Add(ticktick);

            woolieEffect = NoobAssets.LoadAsset<GameObject>("CartridgeEffect.prefab");
            woolieEffect.AddComponent<EffectComponent>();
            woolieEffect.AddComponent<DestroyOnTimer>();
            DestroyOnTimer destroyOnTimer = woolieEffect.GetComponent<DestroyOnTimer>();
            destroyOnTimer.enabled = true;
            destroyOnTimer.duration = 4;
            ParticleSystemRenderer effectRenderer = woolieEffect.GetComponent<ParticleSystemRenderer>();
            effectRenderer.SetSharedMaterials(new Material[] { SpikestripContentBase.AddressablesLoad<Material>("40c323c18bdbce445a02361e3c26cedf") }, 1);
            SpikestripContentBase.effectDefContent.Add(new EffectDef(woolieEffect));

            // Blessed is a renamed clone of an addressable prefab. Its PP and TextCamScaler
            // children are destroyed, the first light found under it is recoloured, and its
            // feather and wing materials are replaced. Every Find path must exist in the source
            // prefab, because Find returns null otherwise and the chained access throws.
            Blessed = PrefabAPI.InstantiateClone(SpikestripContentBase.AddressablesLoad<GameObject>("732a7bd18ca8d9e4ca6019c217e6b694"), "Blessing");

            SpikestripContentBase.Destroy(Blessed.transform.Find("PP").gameObject);
            SpikestripContentBase.Destroy(Blessed.transform.Find("TextCamScaler").gameObject);
            Light light = Blessed.transform.GetComponentInChildren<Light>();
            light.color = SpikestripContentBase.ColorRGB(216, 0, 255, 1);

            ParticleSystemRenderer featherRenderer = Blessed.transform.Find("Big Feathers").GetComponent<ParticleSystemRenderer>();
            featherRenderer.SetSharedMaterials(new Material[] { SpikestripContentBase.AddressablesLoad<Material>("7eee3c438f4dd364c97a6118a6dafda9") }, 1);

            SkinnedMeshRenderer wingRenderer = Blessed.transform.Find("WingEffect/HippoEffectWingsMesh").GetComponent<SkinnedMeshRenderer>();
            wingRenderer.SetSharedMaterials(new Material[] { SpikestripContentBase.AddressablesLoad<Material>("420aca1cbdc52ed45a8e01255b66f01f") }, 1);

            SpikestripContentBase.effectDefContent.Add(new EffectDef(Blessed));

        }

        /// <summary>
        /// Set in Init and spawned by CounterBehavior only when the blessing roll succeeds.
        /// </summary>
        public static GameObject Blessed;

        /// <summary>
        /// Each entry maps a character model name to one ParentedPrefab rule that attaches the
        /// shared display model to the named child transform at a local offset, rotation and scale.
        /// Scale follows model size: 1 on mdlToolbot, 1.5 on mdlCroco, 2 on mdlScav and 0.02 on
        /// mdlMEL-T2, against 0.1 for most survivors.
        /// </summary>
        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            itemDisplayRuleDict.Add("mdlCommandoDualies", new RoR2.ItemDisplayRule[]
            {
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.00608f, 0.45582f, -0.16325f),
                    localAngles = new Vector3(24.28383f, 128.0119f, 329.8718f),
                    localScale = new Vector3(0.1f, 0.1f, 0.1f)
                }
            });
            itemDisplayRuleDict.Add("mdlHuntress", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "UpperArmR",
                    localPos = new Vector3(-0.02015f, 0.21122f, -0.08182f),
                    localAngles = new Vector3(315.5638f, 92.46681f, 278.3044f),
                    localScale = new Vector3(0.1f, 0.1f, 0.1f)
                }
            });
            itemDisplayRuleDict.Add("mdlToolbot", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(-0.02789f, -0.69875f, 1.28177f),
                    localAngles = new Vector3(23.25583f, 230.0303f, 207.5309f),
                    localScale = new Vector3(1f, 1f, 1f)
                }
            });
            itemDisplayRuleDict.Add("mdlEngi", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "UpperArmR",
                    localPos = new Vector3(-0.11937f, 0.1524f, -0.0133f),
                    localAngles = new Vector3(53.8207f, 347.5613f, 85.64195f),
                    localScale = new Vector3(0.1f, 0.1f, 0.1f)
                }
            });
            itemDisplayRuleDict.Add("mdlMage", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.01049f, 0.36774f, -0.17101f),
                    localAngles = new Vector3(355.5203f, 134.1092f, 3.37996f),
                    localScale = new Vector3(0.1f, 0.1f, 0.1f)
                }
            });
            itemDisplayRuleDict.Add("mdlMerc", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "UpperArmR",
                    localPos = new Vector3(-0.20663f, 0.04246f, -0.07763f),
                    localAngles = new Vector3(31.24286f, 131.7437f, 248.5761f),
                    localScale = new Vector3(0.1f, 0.1f, 0.1f)
                }
            });
            itemDisplayRuleDict.Add("mdlTreebot", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "CalfBackR",
                    localPos = new Vector3(-0.00362f, 0.64628f, -0.20254f),
                    localAngles = new Vector3(307.4982f, 86.70875f, 271.2927f),
                    localScale = new Vector3(0.2f, 0.2f, 0.2f)
                }
            });
            itemDisplayRuleDict.Add("mdlLoader", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "Neck",
                    localPos = new Vector3(0.00083f, 0.25068f, 0.21676f),
                    localAngles = new Vector3(349.7862f, 314.0446f, 10.93832f),
                    localScale = new Vector3(0.1f, 0.1f, 0.1f)
                }
            });
            itemDisplayRuleDict.Add("mdlCroco", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "Stomach",
                    localPos = new Vector3(-0.31814f, -0.56531f, 2.82175f),
                    localAngles = new Vector3(39.24161f, 245.8687f, 244.0103f),
                    localScale = new Vector3(1.5f, 1.5f, 1.5f)
                }
            });
            itemDisplayRuleDict.Add("mdlCaptain", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.04328f, 0.43248f, -0.21186f),
                    localAngles = new Vector3(35f, 119.0965f, 299.0688f),
                    localScale = new Vector3(0.1f, 0.1f, 0.1f)
                }
            });
            itemDisplayRuleDict.Add("mdlBandit2", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.00349f, -0.11756f, -0.14204f),
                    localAngles = new Vector3(42.05348f, 51.29253f, 235.9125f),
                    localScale = new Vector3(0.1f, 0.1f, 0.1f)
                }
            });
            itemDisplayRuleDict.Add("mdlScav", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "Backpack",
                    localPos = new Vector3(2.26324f, 9.42422f, -4.77379f),
                    localAngles = new Vector3(47.34174f, 85.9677f, 269.8065f),
                    localScale = new Vector3(2f, 2f, 2f)
                }
            });
            itemDisplayRuleDict.Add("mdlEngiTurret", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "LegBar2",
                    localPos = new Vector3(0.00966f, 0.22048f, 0.27884f),
                    localAngles = new Vector3(318.6975f, 269.9536f, 268.9743f),
                    localScale = new Vector3(0.5f, 0.5f, 0.5f)
                }
            });
            itemDisplayRuleDict.Add("mdlMEL-T2", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(0.00075f, -0.02811f, -0.00794f),
                    localAngles = new Vector3(1.9252f, 45.82498f, 180.1591f),
                    localScale = new Vector3(0.02f, 0.02f, 0.02f)
                }
            });
            itemDisplayRuleDict.Add("mdlRailGunner", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "Backpack",
                    localPos = new Vector3(0.01912f, 0.42946f, -0.02326f),
                    localAngles = new Vector3(0f, 132.2009f, 1.06482f),
                    localScale = new Vector3(0.1f, 0.1f, 0.1f)
                }
            });
            itemDisplayRuleDict.Add("mdlVoidSurvivor", new RoR2.ItemDisplayRule[]{
                new RoR2.ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = this.ItemDisplayModel,
                    childName = "Pelvis",
                    localPos = new Vector3(-0.14203f, 0.06374f, -0.029f),
                    localAngles = new Vector3(312.0996f, 333.6005f, 95.96362f),
                    localScale = new Vector3(0.1f, 0.1f, 0.1f)
                }
            });

        }

        /// <summary>
        /// Attached to a holder's body. Both hooks find it by component lookup, so its presence on
        /// a body is what turns absorption on.
        /// </summary>
        public class CartridgeBehavior : CharacterBody.ItemBehavior
        {
            /// <summary>
            /// Debuffs absorbed since the last break, held as a float and compared against 10.
            /// </summary>
            public float Counter;

            /// <summary>
            /// Runs once per absorbed timed debuff or damage-over-time. The core position is read
            /// first so both effects spawn at the same point. The blessing roll and its effect
            /// happen before the counter rises, and the burst effect and sound play on every call,
            /// success or not.
            /// </summary>
            public void CounterBehavior()
            {
                Vector3 position = this.body.corePosition;
                if (Util.CheckRoll(10f, body.master))
                {
                    // The BLESSING definition comes from its singleton instance, so that item must
                    // be initialised before any absorption happens. The pickup message below is
                    // sent only when the body has a master.
                    this.body.inventory.GiveItem(SpikestripContentBase<BLESSING>.instance.ItemDef);
                    PickupIndex pickupIndex = PickupCatalog.FindPickupIndex(SpikestripContentBase<BLESSING>.instance.ItemDef.itemIndex);
                    if (this.body.master)
                    {
                        GenericPickupController.SendPickupMessage(this.body.master, pickupIndex);
                    }
                    EffectManager.SpawnEffect(Blessed, new EffectData
                    {
                        origin = position
                    }, true);
                }
                Counter++;
                EffectManager.SpawnEffect(woolieEffect, new EffectData
                {
                    origin = position
                }, true);
                Util.PlaySound("Play_UI_podSteamBurst", base.gameObject);
                // Worked case: the tenth call takes Counter from 9 to 10, so it resets to 0.
                // RemoveItem and GiveItem use their default count, so exactly one Cartridge is
                // exchanged for one consumed item, and the transform notification goes to the
                // master.
                if (Counter >= 10)
                {
                    Counter = 0;
                    this.body.inventory.RemoveItem(SpikestripContentBase<Voiditem>.instance.ItemDef);
                    this.body.inventory.GiveItem(SpikestripContentBase<VoidItemConsumed>.instance.ItemDef);
                    CharacterMasterNotificationQueue.PushItemTransformNotification(this.body.master, SpikestripContentBase<Voiditem>.instance.ItemDef.itemIndex, SpikestripContentBase<VoidItemConsumed>.instance.ItemDef.itemIndex, CharacterMasterNotificationQueue.TransformationType.Default);
                }
            }
        }

        /// <summary>
        /// Only this AddTimedBuff overload is hooked. A debuff on a body with the behaviour never
        /// reaches orig, so it is not applied and its duration is ignored. Buffs, null definitions
        /// and bodies without the behaviour pass through unchanged.
        /// </summary>
        private void CharacterBody_AddTimedBuff_BuffDef_float(On.RoR2.CharacterBody.orig_AddTimedBuff_BuffDef_float orig, CharacterBody self, BuffDef buffDef, float duration)
        {

            if (buffDef)
            {
                Body = self;
                if (buffDef.isDebuff)
                {
                    CartridgeBehavior cartridgeBehavior = self.GetComponent<CartridgeBehavior>();
                    if (cartridgeBehavior)
                    {
                        cartridgeBehavior.CounterBehavior();
                        return;
                    }
                }
            }

            orig(self, buffDef, duration);
        }
        /// <summary>
        /// Any damage-over-time aimed at a body with the behaviour is dropped before orig, whatever
        /// its type or source, and counts as one absorbed debuff. A missing victim object, or one
        /// without a CharacterBody, passes straight through to orig.
        /// </summary>
        private void DotController_InflictDot_refInflictDotInfo(On.RoR2.DotController.orig_InflictDot_refInflictDotInfo orig, ref InflictDotInfo inflictDotInfo)
        {
            CharacterBody characterBody = inflictDotInfo.victimObject ? inflictDotInfo.victimObject.GetComponent<CharacterBody>() : null;

            if (characterBody)
            {
                CartridgeBehavior cartridgeBehavior = characterBody.GetComponent<CartridgeBehavior>();
                if (cartridgeBehavior)
                {
                    cartridgeBehavior.CounterBehavior();
                    return;
                }
            }

            orig(ref inflictDotInfo);
        }
    }
}
