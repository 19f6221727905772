using UnityEngine;

public class KMEncrypt : MonoBehaviour
{
    void Start ()
    {
        Test();
    }

    private void Test ()
    {
        // Same key on both calls, so decrypted should match the input.
        string encrypted = KMTools.Encrypt("{user:28, aaa:47777}", "prilabex.key");
        string decrypted = KMTools.Decrypt (encrypted, "prilabex.key");
        Debug.Log("The encrypted str: " + encrypted);
        Debug.Log("The decrypt : " + decrypted);
    }
}
