using UnityEngine;

/// <summary>
/// The message box KMUITools puts up: a title, a text and an OK button, or Yes (on the OK button)
/// and No. The buttons' UIButtonMessage send OnBtnYes / OnBtnNo here; the box answers and closes.
/// </summary>
public class KMUIMessageBox : MonoBehaviour
{
    public delegate void Callback(bool isYes);
    public Callback callback;

    public UILabel lblTitle;
    public UILabel lblBody;
    public GameObject btnOK;
    public GameObject btnNo;

    public void Show(string title, string body, string ok)
    {
        SetText(title, body);
        SetButton(btnOK, ok);
        btnNo.SetActive(false);
    }

    public void Show(string title, string body, string yes, string no)
    {
        SetText(title, body);
        SetButton(btnOK, yes);
        SetButton(btnNo, no);
    }

    void SetText(string title, string body)
    {
        lblTitle.text = title;
        lblBody.text = body;
    }

    void SetButton(GameObject btn, string text)
    {
        btn.SetActive(true);
        btn.GetComponentInChildren<UILabel>().text = text;
    }

    // OK and Yes
    void OnBtnYes()
    {
        Close(true);
    }

    void OnBtnNo()
    {
        Close(false);
    }

    void Close(bool isYes)
    {
        if (callback != null)
        {
            callback(isYes);
        }
        Destroy(gameObject);
    }
}
