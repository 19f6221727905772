/*
 * Shows the menu character's combined stats and the model of the equipped weapon. Every tenth
 * frame LateUpdate checks whether the weapon slot's props object has changed and, if so, rebuilds
 * the weapon model. Once MenuCtrl reports it is initialised, it also redraws the stat labels.
 * Those labels show a copy of the base stats with the stats of each equipped item added to it.
 */
using UnityEngine;
/// <summary>
/// MonoBehaviour of Menu character
/// </summary>
public class MenuChar : MonoBehaviour {

    private StatChar stat;

    private StatChar statChar { get { return GM.getStatChar; } }
    private StatEquip statWeapon { get { return GM.GetEquipped(EquipType.Weapon); } }
    private StatEquip statArmor { get { return GM.GetEquipped(EquipType.Cloth); } }
    private StatEquip statNecklace { get { return GM.GetEquipped(EquipType.Necklace); } }
    private StatEquip statHelmet { get { return GM.GetEquipped(EquipType.Helmet); } }
    private StatEquip statBoot { get { return GM.GetEquipped(EquipType.Boot); } }
    private StatEquip statRing { get { return GM.GetEquipped(EquipType.Ring); } }

	public UILabel labHP;
	public UILabel labMP;
	public UILabel labATK;
	public UILabel labDEF;
    public UILabel labHitRecover;
    public UILabel labForce;
    public UILabel labMoveSpeed;
    public UILabel labMPRecover;
	public EquipSlot slotWeapon;

    protected Props previousWeapon;
    private GameObject currentWeapon;
    public GameObject weaponPos;
    public GameObject[] weaponsPre;

    public static MenuChar self;

    void Awake()
    {
        self = this;
    }

    void LateUpdate()
    {
        // Checks run only every tenth frame, so a change can take up to ten frames to show.
        if (Time.frameCount % 10 == 0)
        {
            // Compares object references, so the model is rebuilt only when a different props
            // object is in the slot.
            if (slotWeapon.props != previousWeapon)
            {
                previousWeapon = slotWeapon.props;
                UpdateEquipped();
            }

            if (MenuCtrl.self.isInit)
            {
                DisplayCharInfo();
            }
        }
    }

    void OnEnable()
    {
        // Redraws when shown again, but only if MenuCtrl exists and is initialised.
        if (MenuCtrl.self != null && MenuCtrl.self.isInit)
        {
            DisplayCharInfo();
        }
    }

    //public function
    /// <summary>
    /// 因为weaponPre没有参考过来
    /// </summary>
    public GameObject FindWeaponByName(string name)
    {
        for (int i = 0; i < weaponsPre.Length; i++)
        {
            if (weaponsPre[i].name == name)
            {
                return weaponsPre[i];
            }
         
        }

        // Returns null when no prefab in weaponsPre has a matching name.
        return null;
    }

    public void UpdateEquipped()
    {
        GameObject weaponPre = FindWeaponByName(GM.getStrKeyWeapon);
        
        if (currentWeapon != null)
        {
            // Removing the old model first leaves one weapon model under weaponPos.
            Destroy(currentWeapon);
        }
        currentWeapon = KMTools.AddGameObj(weaponPos, weaponPre);
    }

    public void DisplayCharInfo()
    {
        // The base stats are copied so that adding equipment never changes the stats held by GM.
        stat = statChar.Copy();
        AddEquipStat();

        labATK.text = stat.ATK.ToString();
        labDEF.text = stat.DEF.ToString();
        labHP.text = stat.HP.ToString();
        labMP.text = stat.MP.ToString();
        labMoveSpeed.text = stat.moveSpeed.ToString();
        labForce.text = stat.force.ToString();
        labHitRecover.text = stat.hitRecover.ToString();
        // Shows the MP regained per second, rounded to one decimal place; equipment adds nothing
        // to MPRecover or MPCycleTime.
        labMPRecover.text = KMTools.RoundToDecimal (stat.MPRecover / stat.MPCycleTime, 1) + "/s";
    }

    protected void AddEquipStat ()
    {
        // Empty slots return null and are skipped; each filled slot's stats are added once.
        StatEquip s;
        s = GM.GetEquipped(EquipType.Cloth);
        if (s != null)
            AddEquipStat(s);
        s = GM.GetEquipped(EquipType.Boot);
        if (s != null)
            AddEquipStat(s);
        s = GM.GetEquipped(EquipType.Necklace);
        if (s != null)
            AddEquipStat(s);
        s = GM.GetEquipped(EquipType.Helmet);
        if (s != null)
            AddEquipStat(s);
        s = GM.GetEquipped(EquipType.Ring);
        if (s != null)
            AddEquipStat(s);
        s = GM.GetEquipped(EquipType.Weapon);
        if (s != null)
            AddEquipStat(s);
    }

	protected void AddEquipStat (StatEquip s) {
		stat.HP += s.HP;
		stat.MP += s.MP;
		stat.ATK += s.ATK;
		stat.DEF += s.DEF;
		stat.moveSpeed += s.moveSpeed;
		stat.hitRecover += s.hitRecover;
		stat.force += s.force;
	}
}
