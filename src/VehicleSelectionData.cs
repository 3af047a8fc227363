/*
 * Shows the player's coin total and the selected vehicle, hiding all others, with a lock overlay
 * and price when that vehicle isn't unlocked. Runs on every enable, so the screen shows current
 * user data.
 */
using UnityEngine;
using UnityEngine.UI;

public class VehicleSelectionData : MonoBehaviour {


	public GameObject[] vehicles = new GameObject[GameConstants.totalVehicles];
	public UILabel coinsLbl;
	public GameObject LockVehicle;
	public UILabel priceLbl;
	public GameObject NotEnoughtCoinMsg;
	public UI2DSprite TapdaqAd;
	
	// Use this for initialization
	void Start ()
	{
		
	}

    void OnEnable()
    {
        SetData();
    }
    public void SetData()
    {
        coinsLbl.text = UserData.totalCoins + "";
        ShowVehicle(UserData.currentVehicle);
    }
	
	public void ShowVehicle(int vehicleNo)
    {
        // Every vehicle is hidden first, so only one stays active.
        foreach (GameObject obj in vehicles) {

            obj.SetActive(false);

        }

		// vehicleNo must be a valid index into vehicles, unlockedVehicles and vehiclesPrices.
		vehicles [vehicleNo].SetActive (true);
		if(! UserData.unlockedVehicles[vehicleNo])
        {
			priceLbl.text = "$" + GameConstants.vehiclesPrices [vehicleNo].ToString ();
			LockVehicle.SetActive (true);

		}
		else
		{
			LockVehicle.SetActive (false);
		}

       

	}



    // Update is called once per frame
    void Update () {

	}
}
