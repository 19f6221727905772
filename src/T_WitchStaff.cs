/*
 * Tower that stocks potions at its two fire points instead of attacking directly. While alive,
 * each attack interval adds one random HP or MP potion until maxCount are held. RemovePotion frees
 * a slot so the next interval can restock.
 */
using UnityEngine;

public class T_WitchStaff : Tower {
    public Transform firePoint2;
    public PotionFormWitchStaff potionMPPre,potionHPPre;
    public int maxCount = 2;

    protected System.Collections.Generic.List<PotionFormWitchStaff> potions = new System.Collections.Generic.List<PotionFormWitchStaff>();

    protected override void UpdateState()
    {
        if (state == CharState.Death)
            return;
        // The attack timer is reset only when a potion is actually made.
        if (IsATKTime() && potions.Count<maxCount) {
            Attack ();

            paramTime = Time.time;
        }
    }

    protected override void Attack ()
    {
        PotionFormWitchStaff p;
        // A potion goes on firePoint unless the one in stock sits there, then on firePoint2, so two
        // stocked potions sit at separate points.
        if (potions.Count==0 || Vector3.Distance(potions[0].transform.position, firePoint2.position) < Vector3.Distance(potions[0].transform.position, firePoint.position)) {
            p = KMTools.AddChild<PotionFormWitchStaff>(firePoint.gameObject,RandomPotionPre());
        }
        else
            p = KMTools.AddChild<PotionFormWitchStaff>(firePoint2.gameObject,RandomPotionPre());
        p.Init (this);
        potions.Add (p);
    }

    protected PotionFormWitchStaff RandomPotionPre(){
        // OddsByInt(50) decides between the HP and MP prefab.
        return KMTools.OddsByInt (50) ? potionHPPre : potionMPPre;
    }

    public void RemovePotion(PotionFormWitchStaff p){
        // Potions not in the list are ignored, so a second removal does nothing.
        if(potions.Contains(p))
            potions.Remove(p);
    }
}
