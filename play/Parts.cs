using UnityEngine;

// The parts of the battle and menu scenes, each built in its own file.
public static partial class Scenes
{
    // Battle (BattleScene.cs builds the level and calls these in this order).

    /// <summary>HUDRoot and HUDCtrl with its prefabs; loot prefabs into lootCtrl; an enemy or
    /// boss prefab per key into enemyCtrl; AssBossATKTip (BattleEnemies.cs).</summary>
    static partial void AddEnemyParts(EnemyCtrl enemyCtrl, LootCtrl lootCtrl);

    /// <summary>CharCtrl with the weapons and the revive effect, the arrow prefab and the hero:
    /// sets gameCtrl.character and gameCtrl.arrowPre (BattleHero.cs).</summary>
    static partial void AddHeroParts(GameCtrl gameCtrl);

    /// <summary>TowerCtrl, the level's tower bases, the icon bar under uiRoot and a tower prefab
    /// per key (BattleTowers.cs).</summary>
    static partial void AddTowerParts(_Level_Base level, GameObject uiRoot);

    // Menu (MenuScene.cs builds the menu and calls these).

    /// <summary>The achievements list: LocalAchieveCtrl, its row and reward prefabs (MenuAchievements.cs).</summary>
    static partial void AddAchievementParts(GameObject uiRoot);

    /// <summary>KMUITools with the message box prefab, the IAP panels (sets menuCtrl's iap
    /// fields), the IAP, exchange and remove-ads buttons, the video button and its dialog (MenuShop.cs).</summary>
    static partial void AddShopParts(MenuCtrl menuCtrl, GameObject uiRoot);
}
