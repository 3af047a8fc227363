/*
 * Listens for Tapdaq ad events while this component is enabled and reacts to them. The first
 * available interstitial is shown automatically, and only once. The first native ad that has an
 * image is turned into sprites for the main menu and vehicle menu. The instance fields
 * interstitialShown and nativeAdCreated hold these one-time states, while the static
 * isPopupInitialized is shared by all instances. The event handlers are attached in OnEnable and
 * detached in OnDisable, so callbacks arrive only while the object is enabled.
 */
using UnityEngine;

public class TapdaqExample : SingeltonBase<TapdaqExample> {


  /// <summary>
  /// Set when the first availability event triggers a show and never cleared here, so later
  /// availability events do nothing.
  /// </summary>
  private bool interstitialShown;

  public bool interstitialsAvailable = false;

  /// <summary>
  /// Begins as an empty instance, so SendNativeClick always has an object to pass, even before
  /// GetNativeAd replaces it.
  /// </summary>
  TapdaqNativeAd nativeAd = new TapdaqNativeAd();

  private bool nativeAdCreated = false;

  public GameObject nativeCanvas;

  /// <summary>
  /// Static, so it survives across instances and is never reset; once a fullscreen ad has set the
  /// main menu sprite, a later banner cannot overwrite it.
  /// </summary>
  static bool isPopupInitialized=false;
  void OnEnable() {
    Tapdaq.willDisplayInterstitial += OnWillDisplayInterstitial;
    Tapdaq.didDisplayInterstitial += OnDidDisplayInterstitial;
    Tapdaq.didCloseInterstitial += OnDidCloseInterstitial;
    Tapdaq.didClickInterstitial += OnDidClickInterstitial;
    Tapdaq.didFailToLoadInterstitial += OnDidFailToLoadInterstitial;
    Tapdaq.hasNoInterstitialsAvailable += OnNoInterstitialsAvailable;
    Tapdaq.hasInterstitialsAvailableForOrientation += OnInterstitialAvailable;

    Tapdaq.didFailToLoadNative += OnDidFailToLoadNative;
    Tapdaq.hasNoNativeAdvertAvailable += OnNoNativeAdvertAvailable;
    Tapdaq.hasNativeAdvertsAvailableForAdUnit += OnNativeAdvertAvailable;
  }

  /// <summary>
  /// Removes exactly the handlers added in OnEnable, so re-enabling does not attach them twice.
  /// </summary>
  void OnDisable() {
    Tapdaq.willDisplayInterstitial -= OnWillDisplayInterstitial;
    Tapdaq.didDisplayInterstitial -= OnDidDisplayInterstitial;
    Tapdaq.didCloseInterstitial -= OnDidCloseInterstitial;
    Tapdaq.didClickInterstitial -= OnDidClickInterstitial;
    Tapdaq.didFailToLoadInterstitial -= OnDidFailToLoadInterstitial;
    Tapdaq.hasNoInterstitialsAvailable -= OnNoInterstitialsAvailable;
    Tapdaq.hasInterstitialsAvailableForOrientation -= OnInterstitialAvailable;

    Tapdaq.didFailToLoadNative -= OnDidFailToLoadNative;
    Tapdaq.hasNoNativeAdvertAvailable -= OnNoNativeAdvertAvailable;
    Tapdaq.hasNativeAdvertsAvailableForAdUnit -= OnNativeAdvertAvailable;
  }

  void Start() {}

  // Update is called once per frame
  void Update() {}

  public void ShowInterstitial() {
    Tapdaq.ShowInterstitial();
  }


  /// <summary>
  /// Before any native ad has loaded, this reports the click on the empty initial instance.
  /// </summary>
  public void SendNativeClick() {
    print("Native Ad clicked");
    Tapdaq.SendNativeClick(nativeAd);
  }

  void OnWillDisplayInterstitial() {
    Debug.Log("Plugin about to show interstitial");
  }

  void OnDidDisplayInterstitial() {
    Debug.Log("Plugin has shown an interstitial");
  }

  void OnDidCloseInterstitial() {
    Debug.Log("An interstitial was closed");
  }

  void OnDidClickInterstitial() {
    Debug.Log("An interstitial was clicked");
  }

  void OnDidFailToLoadInterstitial() {
    Debug.Log("Failed to load interstitials");
  }

  void OnNoInterstitialsAvailable() {
    Debug.Log("Interstitials unavailable");
  }

  /// <summary>
  /// The orientation arrives as a numeric string; int.Parse throws a FormatException if it is not
  /// numeric.
  /// </summary>
  void OnInterstitialAvailable(string orientation) {
    if(!interstitialShown){
    int orientationValue = int.Parse(orientation);
    Debug.Log(string.Format("An interstitial for {0} orientation is available", (Tapdaq.TDOrientation)orientationValue));
      // The flag is set before ShowInterstitial, so a repeated availability event cannot show a
      // second interstitial.
      interstitialShown=true;
      Tapdaq.ShowInterstitial();
    interstitialsAvailable = true;
    }
  }

  void OnDidFailToLoadNative() {
    Debug.Log("Failed to load Natives");
  }
  void OnNoNativeAdvertAvailable() {
    Debug.Log("Has No Natives Available");
  }
  /// <summary>
  /// Does nothing until a native ad with an image has been processed.
  /// </summary>
  public void ShowNativeAdPopup(){
    if(nativeAdCreated){
      AllMenus.Instance.mainmenu.GetComponent<MainMenuData>()
        .TapDaqPopup.SetActive(true);
    }
  }
   public void ExitNativeAd(){
    AllMenus.Instance.mainmenu.GetComponent<MainMenuData>()
        .TapDaqPopup.SetActive(false);
  }
  /// <summary>
  /// All three strings are parsed before any state changes, so a parse failure leaves the component
  /// untouched.
  /// </summary>
  void OnNativeAdvertAvailable(string adType, string adSize, string orientation) {
    int adTypeValue = int.Parse(adType);
    int adSizeValue = int.Parse(adSize);
    int orientationValue = int.Parse(orientation);
    Debug.Log("Ad type: " + (Tapdaq.TDNativeAdUnit)adTypeValue);
    Debug.Log("adsize: " + (Tapdaq.TDNativeAdSize)adSizeValue);
    Debug.Log("orientation: " + (Tapdaq.TDOrientation)orientationValue);

    // If creativeImage is null, nativeAdCreated stays false and the next availability event tries
    // again.
    if(!nativeAdCreated){
     nativeAd = Tapdaq.GetNativeAd((Tapdaq.TDNativeAdUnit)adTypeValue, (Tapdaq.TDNativeAdSize)adSizeValue, (Tapdaq.TDOrientation)orientationValue);

    if (nativeAd.creativeImage != null) {
      Texture2D creativeImage=nativeAd.creativeImage;
      AllMenus.Instance.vehiclemenu
        .GetComponent<VehicleSelectionData>()
        .TapdaqAd.gameObject.SetActive(true);
      // A fullscreen ad always sets the main menu sprite; a banner sets it only if no fullscreen
      // ad has done so yet; other ad units leave it alone. The vehicle menu sprite is set in every
      // case.
      if(nativeAd.adUnit==Tapdaq.TDNativeAdUnit.fullscreen){
        isPopupInitialized=true;
      // The rectangle covers the whole texture, for example 0,0,320,50 for a 320x50 image, with
      // the pivot at its centre.
      AllMenus.Instance.mainmenu.GetComponent<MainMenuData>()
        .TapDaqAd.sprite2D = Sprite.Create(creativeImage, new Rect(0.0f, 0.0f, creativeImage.width, creativeImage.height), new Vector2(0.5f, 0.5f));}
        else if(nativeAd.adUnit==Tapdaq.TDNativeAdUnit.banner && !isPopupInitialized){
          AllMenus.Instance.mainmenu.GetComponent<MainMenuData>()
        .TapDaqAd.sprite2D = Sprite.Create(creativeImage, new Rect(0.0f, 0.0f, creativeImage.width, creativeImage.height), new Vector2(0.5f, 0.5f));
        }
        AllMenus.Instance.vehiclemenu
        .GetComponent<VehicleSelectionData>()
        .TapdaqAd.sprite2D = Sprite.Create(creativeImage, new Rect(0.0f, 0.0f, creativeImage.width, creativeImage.height), new Vector2(0.5f, 0.5f));
        // The impression is sent only after the sprites are assigned, and the flag then blocks
        // further native ads.
        Tapdaq.SendNativeImpression(nativeAd);
        nativeAdCreated=true;
    }
    }
}
}
