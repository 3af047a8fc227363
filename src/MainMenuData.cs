using UnityEngine;

public class MainMenuData : MonoBehaviour
{
    /// <summary>
    /// Example.Build starts this popup hidden and the ad object shown.
    /// </summary>
    public GameObject TapDaqPopup;
    public UI2DSprite TapDaqAd;
}
