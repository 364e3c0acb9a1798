/*
 * Lets the player step through weapon models, pick an owned one, and buy locked ones with saved
 * coins. All of this state lives in PlayerPrefs. Each frame, Update casts the pointer through the
 * HUD camera to reach the arrow, select, purchase and back buttons, and through the main camera to
 * reach the dialog buttons. It then rebuilds arrow visibility and the lock flag from
 * selectedBullet. The chosen weapon is saved one-based as BulletSelected, which gameController
 * turns into bolt damage.
 */
using UnityEngine;
using System.Collections;

public class CarBulletSelect : MonoBehaviour {

	public Camera HudCamera;
	public GameObject UpButton , DownButton , backButton, selectButton , purchaseButton;
	public GameObject lockedImage , cashDialog , cashDialogButton , unlockDialog , unlockDialogYesButton , unlockDialogNoButton;

	/// <summary>
	/// Rebuilt every frame by setLocks from the BulletN keys, so a value set anywhere else lasts
	/// only until the next Update.
	/// </summary>
	bool isLocked;

	/// <summary>
	/// Weapon models indexed by selectedBullet; the lock, dialog and purchase checks only know
	/// indices 0 to 3.
	/// </summary>
	public GameObject[] bulletList;
	public int Bullet2Price , Bullet3Price , Bullet4Price;
	int selectedBullet;
	
	public GameObject[] carss;
	private string[] scenes = {"Main" , "MainOne", "MainTwo" , "MainThree", "MainFour" , "MainFive"};
	RaycastHit hit;
	Ray myRay;
	
	RaycastHit hit2;
	Ray myRay2;

	public GameObject showText;

	void Start () {
		// Vehicle is stored one-based, so a missing or zero key becomes 1 and shows carss[0]; a
		// stored 3 activates carss[2].
		if (PlayerPrefs.GetInt ("Vehicle") <= 0) {
			PlayerPrefs.SetInt ("Vehicle", 1);
		}
		carss[PlayerPrefs.GetInt ("Vehicle")-1].SetActive (true);

		isLocked = false;

		showText.gameObject.SetActive (false);
		// The first weapon is always marked owned, so index 0 never reads as locked.
		PlayerPrefs.SetInt ("Bullet1", 1);
		}
	
	// Update is called once per frame
	void Update () {
		myRay = 
			HudCamera.ScreenPointToRay (Input.mousePosition);		
		
		// Acts on mouse release, and only when the ray through the pointer hits a collider;
		// buttonFunctions then matches that collider's object against each button.
		if(Physics.Raycast (myRay,out hit) && Input.GetMouseButtonUp(0) )
		{	
			buttonFunctions (hit);
		}

		myRay2 = 
			Camera.main.ScreenPointToRay (Input.mousePosition);		
		
		// Dialog buttons are hit through the main camera rather than the HUD camera.
		if(Physics.Raycast (myRay2,out hit2) && Input.GetMouseButtonUp(0) )
		{	
			hit2Functions (hit2);
		}

		setLeftRightButtons (selectedBullet,0, (bulletList.Length)-1);
		setLocks ();

		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("FirstMain");
		}
	}
	
	void buttonFunctions(RaycastHit mhit)
	{
		if(mhit.collider.gameObject == backButton.gameObject)
		{
			GetComponent<AudioSource>().Play();
			
			Application.LoadLevel ("FirstMain");
		}
		
		if(mhit.collider.gameObject == selectButton.gameObject)
		{
			if(isLocked)
			{
				showDialogs();
			}
			else
			{
				
				GetComponent<AudioSource>().Play();
				// Saved one-based: index 2 is stored as 3, which gameController maps to 120
				// damage.
				PlayerPrefs.SetInt ("BulletSelected" ,  (selectedBullet +1));
				showText.gameObject.SetActive (true);
				showText.transform.GetComponent<TextMesh>().text = "Weapon Selected Successfully";
				// The success text hides itself two seconds later.
				StartCoroutine (disabletext());
			}
		} 
		
		if(mhit.collider.gameObject == purchaseButton.gameObject)
		{
			if(isLocked)
			{
				showDialogs();
			}
			else
			{
				
				// Unlike select, this stores the weapon without sound or message.
				PlayerPrefs.SetInt ("BulletSelected" ,  (selectedBullet +1));
				
			}
		} 

		if(mhit.collider.gameObject == UpButton.gameObject)
		{
			// No range check here; setLeftRightButtons hides this arrow at index 0, and a hidden
			// button cannot be hit.
			selectedBullet -=1;
			// Every model is hidden first, so only bulletList[selectedBullet] stays visible.
			setAllGameObjectFalse (bulletList);
			setGameObjectActive(bulletList , selectedBullet);

		
		}
		
		if(mhit.collider.gameObject == DownButton.gameObject)
		{
			selectedBullet+=1;
			setAllGameObjectFalse (bulletList);
			setGameObjectActive(bulletList , selectedBullet);
		
		}
	}
	
	void hit2Functions(RaycastHit mhit)
	{
		if(mhit.collider.gameObject == cashDialogButton.gameObject)
		{
			GetComponent<AudioSource>().Play();
			// Slides the cash dialog to y -20.92 over one second, undoing showDialogs' move to y
			// -1.57.
			iTween.MoveTo(cashDialog , iTween.Hash("y" , -20.92f , 
			                                       "easeType" , iTween.EaseType.easeInBack,
			                                       "loopType" , iTween.LoopType.none,
			                                       "time" , 1.0f));
		}
		
		if(mhit.collider.gameObject == unlockDialogYesButton.gameObject)
		{
			GetComponent<AudioSource>().Play();
			// Coins are spent before the dialog closes; if the balance no longer exceeds the
			// price, nothing is bought but the dialog still closes.
			unlockFunction();
			
		
			iTween.MoveTo(unlockDialog , iTween.Hash("y" , -20.92f , 
			                                         "easeType" , iTween.EaseType.easeInBack,
			                                         "loopType" , iTween.LoopType.none,
			                                         "time" , 1.0f));
			

		}
		
		if(mhit.collider.gameObject == unlockDialogNoButton.gameObject)
		{
			GetComponent<AudioSource>().Play();
			iTween.MoveTo(unlockDialog , iTween.Hash("y" , -20.92f , 
			                                         "easeType" , iTween.EaseType.easeInBack,
			                                         "loopType" , iTween.LoopType.none,
			                                         "time" , 1.0f));
		}
	}

	void setLeftRightButtons(int number , int min , int max)
	{
		// With four weapons, min is 0 and max is 3: index 0 hides Up, index 3 hides Down, and
		// indices 1 and 2 show both.
		if(number != min && number != max)
		{
			DownButton.SetActive (true);
			UpButton.SetActive (true);
		}
		
		if(number == min)
		{
			UpButton.SetActive (false);
			DownButton.SetActive (true);
		}
		
		if(number == max)
		{
			DownButton.SetActive (false);
			UpButton.SetActive (true);
		}
	
	}

	void showDialogs()
	{
		// The unlock dialog needs coins strictly above the price and an unowned weapon. With
		// TotalCoins equal to Bullet2Price, an owned weapon or index 0, the cash dialog slides in
		// instead.
		if(selectedBullet == 1 && PlayerPrefs.GetInt ("TotalCoins") > Bullet2Price && PlayerPrefs.GetInt("Bullet2")==0)
		{
			iTween.MoveTo(unlockDialog , iTween.Hash("y" , -1.57f , 
			                                         "easeType" , iTween.EaseType.easeOutBack,
			                                         "loopType" , iTween.LoopType.none,
			                                         "time" , 1.0f));
		}
		else if(selectedBullet == 2 && PlayerPrefs.GetInt ("TotalCoins") >Bullet3Price && PlayerPrefs.GetInt("Bullet3")==0)
		{
			iTween.MoveTo(unlockDialog , iTween.Hash("y" , -1.57f , 
			                                         "easeType" , iTween.EaseType.easeOutBack,
			                                         "loopType" , iTween.LoopType.none,
			                                         "time" , 1.0f));
		}
		else if(selectedBullet == 3 && PlayerPrefs.GetInt ("TotalCoins") >Bullet4Price && PlayerPrefs.GetInt("Bullet4")==0)
		{
			iTween.MoveTo(unlockDialog , iTween.Hash("y" , -1.57f , 
			                                         "easeType" , iTween.EaseType.easeOutBack,
			                                         "loopType" , iTween.LoopType.none,
			                                         "time" , 1.0f));
		}

		else
		{
			iTween.MoveTo(cashDialog , iTween.Hash("y" , -1.57f , 
			                                       "easeType" , iTween.EaseType.easeOutBack,
			                                       "loopType" , iTween.LoopType.none,
			                                       "time" , 1.0f));
		}
	}

	void unlockFunction()
	{
		// Example: 900 coins with Bullet2Price 600 leaves 300 coins and sets Bullet2 to 1; the
		// next setLocks then clears the lock.
		if(selectedBullet == 1 && PlayerPrefs.GetInt ("TotalCoins") >Bullet2Price)
		{
		
			PlayerPrefs.SetInt ("TotalCoins" , (PlayerPrefs.GetInt ("TotalCoins")-Bullet2Price));
			PlayerPrefs.SetInt ("Bullet2" ,   1);
			isLocked = true;
		
		}
		if(selectedBullet == 2 && PlayerPrefs.GetInt ("TotalCoins") >Bullet3Price)
		{
		
			PlayerPrefs.SetInt ("TotalCoins" , (PlayerPrefs.GetInt ("TotalCoins")-Bullet3Price));
			PlayerPrefs.SetInt ("Bullet3" ,   1);
			isLocked = true;
		
		}
		if(selectedBullet == 3 && PlayerPrefs.GetInt ("TotalCoins") > Bullet4Price)
		{
		
			PlayerPrefs.SetInt ("TotalCoins" , (PlayerPrefs.GetInt ("TotalCoins")-Bullet4Price));
			PlayerPrefs.SetInt ("Bullet4" ,   1);
			isLocked = true;
		}
	}

	void setLocks()
	{
		// Starts unlocked and locks only when the current index's BulletN key is 0; indices past 3
		// never lock.
		lockedImage.SetActive (false);
		isLocked = false;
		
		if(selectedBullet == 0 && PlayerPrefs.GetInt ("Bullet1")==0)
		{
			lockedImage.SetActive (true);
			isLocked = true;	
		}
		if(selectedBullet == 1 && PlayerPrefs.GetInt ("Bullet2")==0)
		{
			lockedImage.SetActive (true);
			isLocked = true;	
		}
		if(selectedBullet == 2 && PlayerPrefs.GetInt ("Bullet3")==0)
		{
			lockedImage.SetActive (true);
			isLocked = true;	
		}
		if(selectedBullet == 3 && PlayerPrefs.GetInt ("Bullet4")==0)
		{
			lockedImage.SetActive (true);
			isLocked = true;	
		}

	}

	void setAllGameObjectFalse(GameObject[] mlist)
	{	
		for(int a =0 ; a<mlist.Length ; a++)
		{
			mlist[a].gameObject.SetActive (false);
			
		}
	}

	void setGameObjectActive(GameObject[]mlist , int n)
	{	
			mlist[n].gameObject.SetActive (true);
	}

	/// <summary>
	/// As a coroutine it hides the text later without blocking Update; each select starts its own
	/// two-second timer.
	/// </summary>
	IEnumerator disabletext()
	{
		yield return new WaitForSeconds (2.0f);
		showText.gameObject.SetActive (false);
	}

}
