using RoR2;
using UnityEngine;

namespace Mods.Tests
{
    /// <summary>Bodies for the tests, made as the game makes them: a master with an inventory spawns its body.</summary>
    public static class TestBodies
    {
        static GameObject bodyPrefab;

        /// <summary>A plain body (body, health, team), kept out of the scene as prefabs are.</summary>
        static GameObject BodyPrefab()
        {
            if (bodyPrefab) return bodyPrefab;
            var holder = new GameObject("TestPrefabs");
            holder.SetActive(false);
            bodyPrefab = new GameObject("TestBody");
            bodyPrefab.transform.SetParent(holder.transform);
            bodyPrefab.AddComponent<CharacterBody>();
            bodyPrefab.AddComponent<HealthComponent>();
            bodyPrefab.AddComponent<TeamComponent>();
            return bodyPrefab;
        }

        static GameObject preciseBodyPrefab;

        /// <summary>A plain body whose hurt box is a collider on the entityPrecise layer, as physics queries find bodies.</summary>
        public static GameObject PreciseBodyPrefab()
        {
            if (preciseBodyPrefab) return preciseBodyPrefab;
            preciseBodyPrefab = Object.Instantiate(BodyPrefab(), BodyPrefab().transform.parent);
            preciseBodyPrefab.name = "TestPreciseBody";
            preciseBodyPrefab.layer = LayerIndex.entityPrecise.intVal;
            preciseBodyPrefab.AddComponent<SphereCollider>();
            preciseBodyPrefab.AddComponent<HurtBox>().isBullseye = true;
            return preciseBodyPrefab;
        }

        static GameObject combatBodyPrefab;

        /// <summary>A body that fights and is fought: inputs, an equipment slot, a motor, a "Body" state machine that hurt
        /// states can freeze, and a model with a CharacterModel.</summary>
        public static GameObject CombatBodyPrefab()
        {
            if (combatBodyPrefab) return combatBodyPrefab;
            combatBodyPrefab = Object.Instantiate(BodyPrefab(), BodyPrefab().transform.parent);
            combatBodyPrefab.name = "TestCombatBody";
            combatBodyPrefab.AddComponent<InputBankTest>();
            combatBodyPrefab.AddComponent<EquipmentSlot>();
            combatBodyPrefab.AddComponent<CharacterMotor>();
            combatBodyPrefab.AddComponent<EntityStateMachine>().customName = "Body";
            combatBodyPrefab.AddComponent<SetStateOnHurt>();
            var model = new GameObject("mdlTestCombatBody");
            model.transform.SetParent(combatBodyPrefab.transform, false);
            model.AddComponent<CharacterModel>().body = combatBodyPrefab.GetComponent<CharacterBody>();
            combatBodyPrefab.AddComponent<ModelLocator>().modelTransform = model.transform;
            return combatBodyPrefab;
        }

        /// <summary>A master of the team with its body (from the prefab given, or a plain one) at the position, started.
        /// A player's master has a player controller whose user has a local profile; maxHealth sets the body's base health.</summary>
        public static CharacterBody Spawn(TeamIndex team, Vector3 position = default, bool player = false, GameObject prefab = null, float maxHealth = 0f)
        {
            var masterObject = new GameObject(player ? "TestPlayerMaster" : "TestMaster");
            masterObject.AddComponent<Inventory>();
            var master = masterObject.AddComponent<CharacterMaster>();
            master.teamIndex = team;
            master.bodyPrefab = prefab ? prefab : BodyPrefab();
            if (player)
            {
                var user = new GameObject("TestUser").AddComponent<NetworkUser>();
                user.localUser = new LocalUser { currentNetworkUser = user };
                user.master = master;
                masterObject.AddComponent<PlayerCharacterMasterController>().networkUser = user;
            }
            var body = master.SpawnBody(position, Quaternion.identity);
            if (maxHealth > 0f) body.baseMaxHealth = maxHealth;
            Engine.Step();
            return body;
        }

        /// <summary>Removes the bodies with their masters and users (the masters of dead bodies too).</summary>
        public static void Remove(params CharacterBody[] bodies)
        {
            foreach (var body in bodies)
            {
                if (ReferenceEquals(body, null)) continue;
                var master = body.master;
                if (master)
                {
                    var controller = master.playerCharacterMasterController;
                    if (controller && controller.networkUser) Object.Destroy(controller.networkUser.gameObject);
                    Object.Destroy(master.gameObject);
                }
                Object.Destroy(body.gameObject);
            }
            Engine.Step();
        }
    }
}
