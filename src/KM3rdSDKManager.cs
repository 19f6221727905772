using UnityEngine;

/// <summary>
/// The studio's third-party SDK hub: game analytics of charges (a purchase asked for, and paid).
/// </summary>
public class KM3rdSDKManager : MonoBehaviour
{
    public static KM3rdSDKManager Instance;

    void Awake()
    {
        Instance = this;
    }

    public void GAChargeRequest(string productId, float price, int amount)
    {
        Debug.Log("GA charge request: " + productId + " price " + price + " amount " + amount);
    }

    public void GAChargeSuccess()
    {
        Debug.Log("GA charge success");
    }
}
