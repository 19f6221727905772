using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Builds towers: the icon being dragged (current) is placed, on release, on the free TowerBase
/// under the touch.
/// </summary>
public class TowerCtrl : MonoBehaviour
{
	public static TowerCtrl self;
	public TowerIcon current; // the icon being dragged
	public GameObject lackMPTowerSprPre;
	public TowerIcon[] icons; // an icon per tower; Start shows those of the unlocked towers
	public UIGrid iconGrid; // lays the shown icons out side by side
	public Transform selectSpr; // marks the icon being dragged
	public TowerBase towerBasePre;

	protected List<Tower> towers = new List<Tower>();

	void Awake()
	{
		self = this;
	}

	void Start()
	{
		foreach(TowerIcon icon in icons)
		{
			if(GM.IsTowerUnlocked(icon.key))
				icon.Init();
			else
				icon.gameObject.SetActive(false);
		}
		iconGrid.repositionNow = true;
	}

	void Update()
	{
		// The press of the dragged icon has been released once its preview (target) is gone.
		if(current == null || current.target != null)
			return;
		RaycastHit hit;
		if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100, LayerMaskCtrl.TBaseLM))
		{
			TowerBase tb = hit.collider.GetComponent<TowerBase>();
			if(tb.tower == null)
			{
				Tower t = Instantiate(current.towerPrefab, tb.transform.position, Quaternion.identity) as Tower;
				t.stat = GM.FindTowerStat(current.towerID);
				tb.tower = t;
				towers.Add(t);
				current.SetColdDown();
				AchievementCtrl.curAch.buildTowers++;
				AchievementCtrl.curAch.dontBuildTowerInLevels = 1;
			}
		}
		current = null;
		GameCtrl.self.isDragIcon = false;
	}

	public void SetSelectSpr(TowerIcon icon)
	{
		selectSpr.position = icon.transform.position;
	}

	// A new base, e.g. where the Bagua tree died.
	public void AddTowerBase(Vector3 pos)
	{
		Instantiate(towerBasePre, pos, Quaternion.identity);
	}

	// The towers turn on the enemy the hero picked.
	public void ChangeAttackTargetToAllT(LifeBody target)
	{
		foreach(Tower t in towers)
			t.SetAttackTarget(target);
	}
}
