/*
 * Buys the item chosen in iapItem through the shared IAPController when clicked.
 */
using UnityEngine;

public class IAPItemButton : MonoBehaviour
{
	public IAPItemEnum iapItem;
	
	void Start ()
	{
	
	}

	void Update ()
	{
	
	}
	
	void OnClick()
	{
		IAPController.instance.DoBuyIAPItems( iapItem );
	}
}
