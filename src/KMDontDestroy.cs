using UnityEngine;

/**
 * KMDontDestroy - Make an object a singleton within the game.
 *
 * Add one instance of this object to the first scene which may get loaded
 * during the life of the application.
 * First one wins.
 *
 * MUST BE A TOP-LEVEL OBJECT ( not a child since it calls DontDestroyOnLoad() )
 *
 */
public class KMDontDestroy : MonoBehaviour{
		
	public static KMDontDestroy instance;
	
	// Instance only accessible from within its own class.
	private void Awake ()
	{
        Debug.Log("============================== KMDontDestroy Awake =============================");
		// Check to see if there is an instance already available.  If not, then we will become the singleton.
		if( !instance ){
			// AddComponents runs only for the first copy and before instance is set, so the child
			// controllers are created once; a later duplicate is destroyed without adding any.
			AddComponents();
			instance = this;
			// DontDestroyOnLoad must be given a root object, and the added children survive scene
			// loads along with it.
			DontDestroyOnLoad (gameObject);
		} else {
			// Do not keep a second instance.
			Destroy (gameObject);
		}
	}
	
    /// <summary>
    /// Adds the KM components.
    /// Called in Awake()
    /// </summary>
    private void AddComponents()
    {
        KM3rdSDKManager script = KMTools.AddChild<KM3rdSDKManager>(gameObject, false);
        script.name = "KM3rdSDKManager";

        IAPController iap_script = KMTools.AddChild<IAPController>(gameObject, false);
        iap_script.name = "IAPController";

        KMADController ad_script = KMTools.AddChild<KMADController>(gameObject, false);
        ad_script.name = "KMADController";
    }
}
