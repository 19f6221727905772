/*
 * Exposes its atlas field through self, which Awake sets to the last instance awoken.
 */
using UnityEngine;

public class PropsCtrl : MonoBehaviour
{
    public static PropsCtrl self;
    public UIAtlas propsAtlasPrefab;

    void Awake()
    {
        self = this;
    }
}
