using UnityEngine;

/// <summary>
/// The studio's third-party SDK hub: game analytics of charges (a purchase asked for, and paid).
/// </summary>
public class KM3rdSDKManager : MonoBehaviour
{
    public static KM3rdSDKManager Instance;

    // the last charge asked for, and whether it was paid
    public string chargeProductId;
    public float chargePrice;
    public int chargeAmount;
    public bool isChargeSucceed;

    void Awake()
    {
        Instance = this;
    }

    public void GAChargeRequest(string productId, float price, int amount)
    {
        chargeProductId = productId;
        chargePrice = price;
        chargeAmount = amount;
        isChargeSucceed = false;
        Debug.Log("GA charge request: " + productId + " price " + price + " amount " + amount);
    }

    public void GAChargeSuccess()
    {
        isChargeSucceed = true;
        Debug.Log("GA charge success: " + chargeProductId);
    }
}
