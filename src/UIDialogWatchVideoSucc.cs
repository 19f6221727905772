/*
 * Sets the dialog's label text to a given message.
 */
using UnityEngine;


public class UIDialogWatchVideoSucc : MonoBehaviour
{
	public UILabel lblMsg;

	public void SetDialogMessage(string msg)
	{
		lblMsg.text = msg;
	}
}
