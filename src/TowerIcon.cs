/*
 * Draggable icon for one tower type. Init caches the controller, the player and the tower stat,
 * which is found by the key's name. Update drains the cooldown fill and keeps the collider off
 * while cooling down or short of MP. Pressing spawns an inert preview tower, and OnDrag snaps it
 * green onto a free tower base or shows it red on the ground. Releasing destroys the preview, and
 * SetColdDown charges MP and starts the cooldown.
 */
using UnityEngine;

public class TowerIcon : DragObject {
    public StrKeyForTower key;
    public string towerID{
        get{return key.ToString();}}

    public Tower towerPrefab;

    protected Tower previewTower;
    protected GameCtrl gameCtrl;
    protected UIFilledSprite sprFill;

    protected bool isCooldown = false;
    protected CharPlayer player;
    protected StatTower stat;
    protected float timeParam = 0f;
    protected bool isInit = false;
    protected bool hasEnoughMP{
        // Exactly enough MP counts: MP 50 with needMP 50 gives 0, which passes.
        get{return player.stat.MP-stat.needMP>=0;}}

    protected GameObject lackMPSpr;

    /// <summary>
    /// Must run before Update does anything, since isInit gates it and stat, player and sprFill are
    /// set only here.
    /// </summary>
    public void Init() {
        gameCtrl = GameCtrl.self;
        player = gameCtrl.character;
        sprFill = GetComponentInChildren<UIFilledSprite>();
        stat = GM.FindTowerStat(towerID);
        isInit = true;
        sprFill.fillAmount = 0;
    }

    void Update() {
        if (!isInit)
            return;
        if (isCooldown == true) {
            timeParam += Time.deltaTime;
            // The fill falls from 1 toward 0 over coldTime; with coldTime 4 s and 1 s elapsed it
            // reads 0.75.
            sprFill.fillAmount = 1 - (timeParam / stat.coldTime);
            if (sprFill.fillAmount == 0) {
                isCooldown = false;
                timeParam = 0f;
            }
        }
        // The collider comes back only with enough MP and no cooldown running. Lacking MP turns it
        // off even mid-cooldown and adds the warning sprite once.
        if (hasEnoughMP) {
            if (!isCooldown) {
                GetComponent<Collider>().enabled = true;
                if (lackMPSpr != null)
                    Destroy(lackMPSpr);
            }
        } else {
            GetComponent<Collider>().enabled = false;
            if (lackMPSpr == null) {
                lackMPSpr = KMTools.AddGameObj(gameObject, TowerCtrl.self.lackMPTowerSprPre);
                lackMPSpr.transform.localScale = new Vector3(100,100,0);
            }
        }
    }

    void Drop()
    {
        if (previewTower != null)
            Destroy(previewTower.gameObject);
    }

    void OnPress(bool pressed) {
        if (pressed && towerPrefab != null)
        {
            // Marks this icon as the current selection and flags dragging before the preview
            // exists.
            TowerCtrl.self.current = this;
            gameCtrl.isDragIcon = true;
            TowerCtrl.self.SetSelectSpr(this);
            previewTower = Instantiate(towerPrefab,
                Camera.main.ScreenToWorldPoint(Input.mousePosition),
                Quaternion.identity) as Tower;
            // target is what OnDrag moves. The preview's script, HUD and collider are disabled so
            // it stays inert while dragged.
            target = previewTower.transform;
            previewTower.enabled = false;
            previewTower.GetComponent<CharacterHUD>().enabled = false;
            previewTower.GetComponent<Collider>().enabled = false;
        }

        // Release only destroys the preview here.
        if (!pressed)
            Drop();
    }

    protected RaycastHit hit;
    void OnDrag(Vector2 delta) {

        if (Camera.main.orthographic)
        {
            if (enabled && gameObject.activeSelf && target != null)
            {
                if (Camera.main.nearClipPlane > -5)
                {
                    Camera.main.nearClipPlane = -5;
                }
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                Tower tower=target.gameObject.GetComponent<Tower>();
                if (tower == null && tower.child == null)
                    return;
                // The ray reaches 100 units and can hit only tower-base and ground layers, whose
                // masks are added together.
                if (Physics.Raycast(ray, out hit, 100, LayerMaskCtrl.TBaseLM+LayerMaskCtrl.groundLM))
                {
                    if (towerPrefab != null)
                    {
                        TowerBase tb = hit.collider.GetComponent<TowerBase>();
                        // A base with no tower snaps the preview onto it in green. Anything else
                        // puts it at the hit point with y set to 0, in red.
                        if(tb!=null && tb.tower==null){
                            tower.SetColor (Color.green);
                            tower.transform.position = tb.transform.position;
                        }else{
                            tower.SetColor (Color.red);
                            Vector3 p = hit.point;
                            p.y = 0;
                            tower.transform.position = p;
                        }
                    }
                }
            }
        }
        else if (enabled && gameObject.activeSelf && target != null)
        {
            // Same placement steps as the orthographic branch, without the near clip plane change.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            Tower tower=target.gameObject.GetComponent<Tower>();
            if (tower == null &&tower.child==null)
                return;
            if (Physics.Raycast(ray, out hit, 100,LayerMaskCtrl.TBaseLM+LayerMaskCtrl.groundLM ))
            {
                if (towerPrefab != null)
                {
                    
                    TowerBase tb = hit.collider.GetComponent<TowerBase>();
                    if(tb!=null && tb.tower==null){
                        tower.SetColor (Color.green);
                        tower.transform.position = tb.transform.position;
                    }else{
                        tower.SetColor (Color.red);
                        Vector3 p = hit.point;
                        p.y = 0;
                        tower.transform.position = p;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Spends needMP and starts the cooldown. The collider stays off until Update sees the cooldown
    /// end with enough MP.
    /// </summary>
    public void SetColdDown() {
        player.stat.MP -= stat.needMP;
        isCooldown = true;
        GetComponent<Collider>().enabled = false;
    }
}
