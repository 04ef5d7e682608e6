using R2API;
using RoR2;
using UnityEngine;

namespace DralaTo
{
    /// <summary>
    /// Base for monster modules, like the interactable base: Init builds the prefabs first, then the
    /// spawn card, then the director card, because each step reads what the one before set.
    /// </summary>
    public abstract class SpikestripMonsterBase<T> : SpikestripContentBase<T> where T : SpikestripMonsterBase<T>
    {
        public GameObject BodyPrefab;
        public GameObject MasterPrefab;

        public CharacterSpawnCard CharacterSpawnCard;
        public DirectorCard DirectorCard;

        public override string ConfigSection => "Monsters";

        public abstract string MonsterName { get; }

        public override string ConfigName => MonsterName;

        public override void Init()
        {
            base.Init();
            SetHooks();
            AssignPrefab();

            bodyPrefabContent.Add(BodyPrefab);
            masterPrefabContent.Add(MasterPrefab);

            CharacterSpawnCard = ScriptableObject.CreateInstance<CharacterSpawnCard>();
            ModifySpawnCard();

            DirectorCard = new DirectorCard();
            ModifyDirectorCardAndAddInteractable();
        }

        public virtual void ModifySpawnCard()
        {
            // Spaces are stripped from the name, e.g. "Lively Pot" gives "cscLivelyPot".
            CharacterSpawnCard.name = "csc" + MonsterName.Replace(" ", "");
            CharacterSpawnCard.prefab = MasterPrefab;
            CharacterSpawnCard.sendOverNetwork = true;
            CharacterSpawnCard.nodeGraphType = RoR2.Navigation.MapNodeGroup.GraphType.Ground;
        }

        /// <summary>
        /// Overrides set the director card fields and call AddMonster. The base version only links
        /// the spawn card and registers nothing.
        /// </summary>
        public virtual void ModifyDirectorCardAndAddInteractable()
        {
            DirectorCard.spawnCard = CharacterSpawnCard;
        }

        public void AddMonster(string categoryName, string stageName) => SpikestripExpansionDirectorHelper.RegisterSpikestripMonster(DirectorCard, categoryName, stageName);

        public abstract void AssignPrefab();

        public abstract void SetHooks();
    }
}
