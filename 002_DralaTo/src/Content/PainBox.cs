/*
 * Defines a lunar item that adds armor and hides the holder's health from the holder's own
 * displays. Init hooks five game methods. The stat hook adds the armor after the game's own
 * recalculation. The screen-damage, music and health-bar-value hooks briefly swap in full health
 * around the original call and then put the real values back. The bar hook hides the number and
 * restyles the bars. AssignItemModels builds the pickup and display prefabs that
 * PopulateItemDisplayRules attaches to each body model, and a server-side behaviour raises health
 * and shield to their full values when it is disabled.
 */
using RoR2;
using R2API;
using UnityEngine;
using static DralaTo.Base;
using static RoR2.UI.HealthBar;
using TMPro;
using RoR2.UI;

namespace DralaTo.Content
{
    public class PainBox : SpikestripItemBase<PainBox>
    {
        /// <summary>
        /// Token key for this item; the name, pickup, description and lore strings below are tied
        /// to it.
        /// </summary>
        public override string ItemToken => "PAINBOX";

        public override string ItemName => "Box of Agony";

        /// <summary>
        /// Short pickup text; the color tag uses rich-text markup, so the warning shows tinted in
        /// game.
        /// </summary>
        public override string ItemPickup => "Reduce incoming damage... <color=#FF7F7F>BUT your health is hidden from view.</color>\n";

        /// <summary>
        /// Full description using the game's style tags; the numbers here are display text only,
        /// and the real armor amount comes from the StackScaling call in
        /// CharacterBody_RecalculateStats.
        /// </summary>
        public override string ItemDescription => "<style=cIsHealing>Increase armor</style> by <style=cIsHealing>40</style> <style=cStack>(+10 per stack)</style>. Your <style=cIsHealing>health</style> is <style=cIsUtility>hidden from view</style>.";

        public override string ItemLore => "I must not fear.\n\nFear is the mind-killer. Fear is the little-death that brings total obliteration.\n\nI will face my fear. I will permit it to pass over me and through me. And when it has gone past I will turn the inner eye to see its path. Where the fear has gone there will be nothing.\n\nOnly I will remain.";

        public override ItemTier Tier => ItemTier.Lunar;

        public override ItemTag[] ItemTags => new ItemTag[] { ItemTag.Utility };

        public override Sprite ItemIconSprite => GroovyAssetBundle.LoadAsset<Sprite>("texPainBoxIcon.png");

        /// <summary>
        /// The behaviour type is given to the base class here; PainBoxBehaviourServer is nested at
        /// the end of this class.
        /// </summary>
        public override System.Type ItemBehaviour => typeof(PainBoxBehaviourServer);

        public override bool ServerOnlyBehaviour => true;

        /// <summary>
        /// Registers every hook for the item. Each On. hook wraps a game method and gets the
        /// original as orig, so each handler below chooses whether its change runs before or after
        /// orig.
        /// </summary>
        public override void Init()
        {
            // Base setup runs first, before any hook can use ItemDef.
            base.Init();

            On.RoR2.PostProcessing.ScreenDamage.OnRenderImage += ScreenDamage_OnRenderImage;
            On.RoR2.MusicController.RecalculateHealth += MusicController_RecalculateHealth;
            On.RoR2.HealthComponent.GetHealthBarValues += HealthComponent_GetHealthBarValues;
            On.RoR2.UI.HealthBar.ApplyBars += HealthBar_ApplyBars;
            On.RoR2.CharacterBody.RecalculateStats += CharacterBody_RecalculateStats;
        }

        /// <summary>
        /// Armor is added after orig because orig recomputes the stats from scratch; an addition
        /// made before it would be overwritten.
        /// </summary>
        private void CharacterBody_RecalculateStats(On.RoR2.CharacterBody.orig_RecalculateStats orig, CharacterBody self)
        {
            orig(self);
            // Bodies with no inventory skip the bonus.
            if (self.inventory)
            {
                int items = self.inventory.GetItemCount(ItemDef);
                if (items > 0)
                {
                    // The bonus uses a base of 40 and 10 per stack via StackScaling, and is added
                    // on top of whatever armor orig computed.
                    self.armor += StackScaling(40, 10, items);
                }
            }
        }

        /// <summary>
        /// Makes the screen damage effect render as if the viewed body were at full health, then
        /// restores the real value, so the low-health overlay gives nothing away.
        /// </summary>
        private void ScreenDamage_OnRenderImage(On.RoR2.PostProcessing.ScreenDamage.orig_OnRenderImage orig, RoR2.PostProcessing.ScreenDamage self, RenderTexture source, RenderTexture destination)
        {
            // savedHealth is only written back when healthComponent was set, so its default of 0
            // is never applied.
            float savedHealth = 0;
            HealthComponent healthComponent = null;
            // The body is taken from the camera rig's target, so only the player whose camera
            // follows a holder gets the masked effect.
            CharacterBody body = self.cameraRigController ? self.cameraRigController.targetBody : null;
            if (body && body.inventory && body.inventory.GetItemCount(ItemDef) > 0)
            {
                healthComponent = body.healthComponent;
                if (healthComponent)
                {
                    savedHealth = healthComponent.health;
                    // Health is raised to fullHealth only for the duration of orig, which reads it
                    // while rendering.
                    healthComponent.health = healthComponent.fullHealth;
                }
            }
            orig(self, source, destination);
            // A null healthComponent means nothing was swapped and there is nothing to restore.
            if (healthComponent != null)
            {
                healthComponent.health = savedHealth;
            }
        }

        /// <summary>
        /// Lets orig compute the music health parameter first, then overwrites it with 100 for a
        /// holder, so the soundtrack never reacts to damage.
        /// </summary>
        private void MusicController_RecalculateHealth(On.RoR2.MusicController.orig_RecalculateHealth orig, MusicController self, GameObject playerObject)
        {
            orig(self, playerObject);
            CharacterBody body = self.target ? self.target.GetComponent<CharacterBody>() : null;
            if (body && body.inventory && body.inventory.GetItemCount(ItemDef) > 0)
            {
                // This assignment must follow orig; done before, orig would replace it with the
                // real health value.
                self.rtpcPlayerHealthValue.value = 100;
            }
        }

        /// <summary>
        /// Reports health bar values as if the body were at full combined health with no shield,
        /// then puts the real numbers back. For example, health 40 and shield 20 with
        /// fullCombinedHealth 150 are computed as 150 and 0, then returned to 40 and 20.
        /// </summary>
        private HealthComponent.HealthBarValues HealthComponent_GetHealthBarValues(On.RoR2.HealthComponent.orig_GetHealthBarValues orig, HealthComponent self)
        {
            // Both values are saved before the item check, so the unconditional restore below
            // leaves them unchanged for bodies without the item.
            float savedHealth = self.health;
            float savedShield = self.shield;
            Inventory inventory = self.body ? self.body.inventory : null;
            if (inventory && inventory.GetItemCount(ItemDef) > 0)
            {
                self.health = self.fullCombinedHealth;
                // Shield is zeroed because its full value is already counted in
                // fullCombinedHealth; keeping it would let the bar show a shield segment.
                self.shield = 0;
            }
            HealthComponent.HealthBarValues result = orig(self);
            self.health = savedHealth;
            self.shield = savedShield;
            return result;
        }

        /// <summary>
        /// Restyles a holder's bar before orig, so orig draws the bar with these settings.
        /// </summary>
        private void HealthBar_ApplyBars(On.RoR2.UI.HealthBar.orig_ApplyBars orig, HealthBar self)
        {
            CharacterBody body = self.source ? self.source.body : null;
            if (body && body.inventory && body.inventory.GetItemCount(ItemDef) > 0)
            {
                // The text element is optional on a bar, so it is checked before the number is
                // replaced with "???".
                if (self.currentHealthText)
                {
                    self.currentHealthText.text = "???";
                }
                // The ref locals alias the entries stored in barInfoCollection, so the assignments
                // change the bar's own settings rather than a copy.
                ref BarInfo barInfo = ref self.barInfoCollection.shieldBarInfo;
                barInfo.enabled = false;
                ref BarInfo overHealthbarInfo = ref self.barInfoCollection.trailingOverHealthbarInfo;
                // The trailing over-health bar is switched on and given the item's color and
                // sprite, so the masked bar is drawn in the item's own style.
                overHealthbarInfo.enabled = true;
                overHealthbarInfo.color = ColorRGB(47, 132, 126);
                overHealthbarInfo.sprite = painBoxHealthbarSprite;
                ref BarInfo lowHealthBar = ref self.barInfoCollection.lowHealthOverBarInfo;
                // The low-health overlay gets the same sprite, so it matches the restyled bar.
                lowHealthBar.sprite = painBoxHealthbarSprite;
            }
            orig(self);
        }

        /// <summary>
        /// Builds the pickup model first and then the display model, which reuses the pickup's
        /// mesh, so the order of these steps matters.
        /// </summary>
        public override void AssignItemModels()
        {
            ItemPickupModel = GroovyAssetBundle.LoadAsset<GameObject>("PainBox.prefab");
            Material sourceMaterial = AddressablesLoad<Material>("f79c2b0bd0a1fff4aa5bd546ba199545");
            // The loaded material is cloned before it is tinted, so the shared asset is left
            // unchanged.
            Material newPainBoxMaterial = GameObject.Instantiate(sourceMaterial);
            newPainBoxMaterial.color = ColorRGB(31, 57, 47);
            newPainBoxMaterial.EnableKeyword("DITHER");
            Transform model = ItemPickupModel.transform.Find("mdlPainBox");
            model.GetComponent<MeshRenderer>().material = newPainBoxMaterial;
            Transform shadowTransform = ItemPickupModel.transform.Find("shadow");
            // The shadow is reparented under mdlPainBox so it follows the model's rotation; this
            // also puts it inside the clone made for the display box below.
            shadowTransform.parent = model;
            model.localRotation = Util.QuaternionSafeLookRotation(Vector3.forward);
            //add shadow effect to the model
            Shader shaderNeeded = LegacyLoad<Shader>("Shaders/Deferred/HGWavyCloth"); 
            MeshRenderer shadowRenderer = shadowTransform.GetComponent<MeshRenderer>();
            // Reading MeshRenderer.material in Unity gives that renderer its own instance, so
            // changing the shader and color here affects only this shadow.
            Material shadowMaterial = shadowRenderer.material;
            shadowMaterial.shader = shaderNeeded;
            shadowMaterial.color = ColorRGB(78, 123, 108);
            shadowMaterial.EnableKeyword("DITHER");

            GameObject daggerDisplay = AddressablesLoad<GameObject>("845aa38562b22b8489056e900ab1fe52");
            // The display is a clone of a loaded arm display prefab under the name DisplayPainBox;
            // its held mesh is removed so the box can take its place in the hand.
            ItemDisplayModel = PrefabAPI.InstantiateClone(daggerDisplay, "DisplayPainBox", false);
            DestroyImmediate(ItemDisplayModel.transform.Find("mdlDaggerDisplay/DaggerHeldMesh").gameObject);
            SkinnedMeshRenderer mesh = ItemDisplayModel.transform.Find("mdlDaggerDisplay/DaggerArmMesh").GetComponent<SkinnedMeshRenderer>();
            // The arm material is cloned, stripped of its main texture and tinted through
            // _TintColor, so the source prefab's material is left unchanged.
            Material daggerMat = GameObject.Instantiate(mesh.material);
            daggerMat.mainTexture = null;
            daggerMat.SetColor("_TintColor", ColorRGB(51, 130, 147));
            mesh.material = daggerMat;
            // The box is cloned from mdlPainBox, which by now carries the shadow as a child; that
            // is why the clone's "shadow" child has to be destroyed on the next line.
            GameObject displayBox = PrefabAPI.InstantiateClone(model.gameObject, "mdlDisplayPainBox", false);
            DestroyImmediate(displayBox.transform.Find("shadow").gameObject);
            // Parenting to the hand bone makes the box follow the arm animation; the position is
            // reset and the scale set to 0.045 to fit that bone's space.
            displayBox.transform.parent = ItemDisplayModel.transform.Find("mdlDaggerDisplay/DaggerArmature/upper_arm.r/lower_arm.r/hand.r/dagger");
            displayBox.transform.localPosition = Vector3.zero;
            displayBox.transform.localScale = Vector3.one * 0.045f;
            // Rotations are applied in local space, 150 degrees about up and then 50 about
            // forward; swapping the order gives a different final orientation.
            displayBox.transform.Rotate(Vector3.up, 150, Space.Self);
            displayBox.transform.Rotate(Vector3.forward, 50, Space.Self);
            ItemDisplay display = ItemDisplayModel.GetComponent<ItemDisplay>();
            // Renderer infos are regenerated after the box is attached, so the list built from
            // ItemDisplayModel can include the box's renderers as well as the arm's.
            display.rendererInfos = GenerateRendererInfos(ItemDisplayModel, true);
        }

        /// <summary>
        /// Adds one ParentedPrefab rule per body model name, each attaching ItemDisplayModel to a
        /// named child transform with hand-tuned position, angles and scale.
        /// </summary>
        public override void PopulateItemDisplayRules(ItemDisplayRuleDict itemDisplayRuleDict)
        {
            itemDisplayRuleDict.Add("mdlCommandoDualies", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    // Every rule in this method uses a negative x scale, which mirrors the display
                    // on that axis.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.09085F, 0.45307F, -0.09882F),
                    localAngles = new Vector3(312.8834F, 328.0389F, 1.46064F),
                    localScale = new Vector3(-1F, 1F, 1F),
                }
            });
            itemDisplayRuleDict.Add("mdlHuntress", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.04833F, 0.32582F, -0.13447F),
                    localAngles = new Vector3(295.0777F, 262.5839F, 24.96688F),
                    localScale = new Vector3(-0.7F, 0.7F, 0.7F),
                }
            });
            itemDisplayRuleDict.Add("mdlToolbot", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    // This model is much larger, so the rule uses scale 6 on the upper left arm
                    // instead of the chest.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "UpperArmL",
                    localPos = new Vector3(1.02579F, -0.87221F, 0.03931F),
                    localAngles = new Vector3(41.09282F, 201.7994F, 227.9452F),
                    localScale = new Vector3(-6F, 6F, 6F),
                }
            });
            itemDisplayRuleDict.Add("mdlEngi", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.43914F, 0.73593F, -0.04122F),
                    localAngles = new Vector3(21.71623F, 356.9213F, 19.60459F),
                    localScale = new Vector3(-1F, 1F, 1F),
                }
            });
            itemDisplayRuleDict.Add("mdlMage", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.13001F, 0.28353F, 0.02077F),
                    localAngles = new Vector3(338.4518F, 352.4123F, 357.4706F),
                    localScale = new Vector3(-0.5F, 0.5F, 0.5F),
                }
            });
            itemDisplayRuleDict.Add("mdlMerc", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.15166F, 0.22584F, -0.00187F),
                    localAngles = new Vector3(338.1407F, 350.9364F, 0.25935F),
                    localScale = new Vector3(-1F, 1F, 1F),
                }
            });
            itemDisplayRuleDict.Add("mdlTreebot", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "PlatformBase",
                    localPos = new Vector3(-0.92173F, 1.16228F, -0.28341F),
                    localAngles = new Vector3(13.88799F, 330.2061F, 13.8456F),
                    localScale = new Vector3(-1F, 1F, 1F),
                }
            });
            itemDisplayRuleDict.Add("mdlLoader", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.22704F, 0.25721F, -0.07928F),
                    localAngles = new Vector3(357.9956F, 352.6357F, 358.499F),
                    localScale = new Vector3(-1F, 1F, 1F),
                }
            });
            itemDisplayRuleDict.Add("mdlCroco", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(2.9446F, 1.87029F, 1.41043F),
                    localAngles = new Vector3(310.6325F, 186.554F, 355.9327F),
                    localScale = new Vector3(-5F, 5F, 5F),
                }
            });
            itemDisplayRuleDict.Add("mdlCaptain", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.26834F, 0.31055F, 0.05537F),
                    localAngles = new Vector3(309.3522F, 25.49826F, 357.8659F),
                    localScale = new Vector3(-1F, 1F, 1F),
                }
            });
            itemDisplayRuleDict.Add("mdlBandit2", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "ClavicleL",
                    localPos = new Vector3(-0.047F, 0.02766F, -0.00076F),
                    localAngles = new Vector3(355.8817F, 136.7875F, 249.4395F),
                    localScale = new Vector3(-1F, 1F, 1F),
                }
            });
            itemDisplayRuleDict.Add("mdlRailGunner", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.29022F, 0.36264F, -0.20977F),
                    localAngles = new Vector3(343.8759F, 308.0452F, 30.74546F),
                    localScale = new Vector3(-0.86029F, 0.86029F, 0.86029F),
                }
            });
            itemDisplayRuleDict.Add("mdlVoidSurvivor", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Chest",
                    localPos = new Vector3(-0.20697F, 0.13112F, -0.25777F),
                    localAngles = new Vector3(289.6892F, 304.1104F, 32.67938F),
                    localScale = new Vector3(-1F, 1F, 1F),
                }
            });
            itemDisplayRuleDict.Add("mdlScav", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    // Here the display hangs from the Weapon child at scale 5, which accounts for
                    // the large offsets.
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Weapon",
                    localPos = new Vector3(3.89388F, 16.68199F, 3.09051F),
                    localAngles = new Vector3(317.2897F, 199.9094F, 306.977F),
                    localScale = new Vector3(-5F, 5F, 5F),
                }
            });
            // Turret bodies have their own entry, attached to Head.
            itemDisplayRuleDict.Add("mdlEngiTurret", new ItemDisplayRule[] {
                new ItemDisplayRule
                {
                    ruleType = ItemDisplayRuleType.ParentedPrefab,
                    followerPrefab = ItemDisplayModel,
                    childName = "Head",
                    localPos = new Vector3(-0.62321F, 0.07351F, 0.16657F),
                    localAngles = new Vector3(348.5144F, 330.5276F, 18.23479F),
                    localScale = new Vector3(-1.91032F, 1.91032F, 1.91032F),
                }
            });
        }

        // ========== BEHAVIOUR ==========
        public class PainBoxBehaviourServer : CharacterBody.ItemBehavior
        {
            /// <summary>
            /// When the behaviour is disabled, raises health and shield to at least their full
            /// values through the networked setters. For example, health 30 of 100 becomes 100,
            /// while health already at or above full stays as it is.
            /// </summary>
            private void OnDisable()
            {
                // body may already be gone when this runs, so it and its health component are
                // null-checked before use.
                HealthComponent healthComponent = body ? body.healthComponent : null;
                if (healthComponent)
                {
                    healthComponent.Networkhealth = Mathf.Max(healthComponent.health, healthComponent.fullHealth);
                    healthComponent.Networkshield = Mathf.Max(healthComponent.shield, healthComponent.fullShield);
                }
            }
        }

        /// <summary>
        /// Instance field initializers run when the item object is constructed, so this sprite is
        /// loaded before any ApplyBars hook can use it.
        /// </summary>
        public Sprite painBoxHealthbarSprite = GroovyAssetBundle.LoadAsset<Sprite>("texPainBoxHealthbar.png");
    }
}
