using UnityEngine;

public class KMEncrypt : MonoBehaviour
{
    void Start ()
    {
        Test();
    }

    private void Test ()
    {
        // Same key on both calls, so dr should match the input.
        string temp = KMTools.Encrypt("{user:28, aaa:47777}", "prilabex.key");
        string dr = KMTools.Decrypt (temp, "prilabex.key");
        Debug.Log("The encrypted str: " + temp);
        Debug.Log("The decrypt : " + dr);
    }
}
