/*
 * InputController is an empty component holding a RaycastHit. LayerMaskCtrl turns Unity layer
 * names into static bitmasks once, for other code to use in physics queries.
 */
using UnityEngine;

/// <summary>
/// 输入管理器
/// </summary>
public class InputController : MonoBehaviour
{

    RaycastHit hit;

    void Start()
    {

    }

    void Update()
    {
    }



}

public class LayerMaskCtrl
{
    public static int enemyLM = 0;
    public static int playerLM;
    public static int charLM;
    public static int towerLM;
    public static int groundLM;
    public static int GUILM;
    public static int lootLM;
    public static int TBaseLM;
    public static int lifeBodyLM;
    public static int potionLM;
    public static int collectForCharLM;

    protected static bool isInit;
    /// <summary>
    /// Runs once, guarded by isInit, and every mask reads 0 until then. Combined masks use
    /// addition, which equals a bitwise OR as long as the named layers differ; for example, layers
    /// 8 and 9 give 256 + 512 = 768.
    /// </summary>
    public static void Init()
    {
        if (!isInit)
        {
            charLM = 1 << LayerMask.NameToLayer("Player");
            towerLM = 1 << LayerMask.NameToLayer("Tower");
            playerLM = charLM + towerLM;

            enemyLM = 1 << LayerMask.NameToLayer("Enemy");

            groundLM = 1 << LayerMask.NameToLayer("Ground");

            GUILM = 1 << LayerMask.NameToLayer("GUI");

            lootLM = 1 << LayerMask.NameToLayer("Loot");

            TBaseLM = 1 << LayerMask.NameToLayer("TowerBase");

            potionLM = 1 << LayerMask.NameToLayer("Potion");

            collectForCharLM = potionLM + lootLM;

            lifeBodyLM = playerLM + enemyLM;

            isInit = true;
        }
    }

}
