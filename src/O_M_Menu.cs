/*
 * Drives the main menu: Start looks up the buttons and decorations into static fields, then
 * destroys the ones the current O_Menu.ourPlatform does not use. Update then runs each frame to
 * light buttons, bob the buy-now button, animate the tips panel and pass the clicked object's name
 * to O_Clicked. The static U_M_Menu refreshes purchase, rating, tips and arcade-lock state when
 * the menu is entered, and Enable switches the buttons' colliders. Most clicks either hand off to
 * another menu through UMenu.MenuOb, or start play with Create.ScreenChange and a new
 * O_Menu.menuLevel. Each handled click clears O_Cursor.globalClickedObject so it acts once.
 */
using UnityEngine;
public class O_M_Menu : MonoBehaviour {
	/// <summary>
	/// Prefix for objects nested under the M_Menu child; it goes both to transform.Find paths and
	/// to UMenu.SetButton for the buttons that live there.
	/// </summary>
	string menuChildName = "M_Menu/";                              


	/// <summary>
	/// Button object names: O_Clicked matches O_Cursor.globalClickedObject.name against them, and
	/// Start and AllText use them to find the buttons and set their captions.
	/// </summary>
	public const string bOptionsName				= "bOptions";
	public const string bArcadeName					= "bArcade";          
	public const string bAdventureName				= "bAdventure";
	public const string bQuitName					= "bQuit";  
	public const string bScoresName					= "bScores";   
	public const string bProfilesName				= "bProfiles";  
	public const string bExtrasName					= "bExtras";  
	public const string bHelpName					= "bHelp";
	public const string bAchievementsName			= "bAchievements";
	public const string bStumpName					= "bStump";
	public const string bFreeGamesName				= "bFreeGames";
	public const string bRateItNowName				= "bRateItNow";  
	public const string bBuyNowName					= "bBuyNow";  
	public const string biSplashName				= "biSplash";  // SPLASH SCREEN
	public const string bElvinexGamesName				= "bElvinexGames";
	public const string bMoreGamesName				= "bMoreGames";  
	public const string bArcadeUnlockName = "bArcadeUnlock";
	
	
		
	/// <summary>
	/// Filled by Start and static so the static U_M_Menu and Enable can reach them; on each
	/// platform some of these fields refer to objects Start destroyed.
	/// </summary>
	public static GameObject bAdventure;
	public static GameObject bAchievements;

	public static GameObject bOptions;       
	public static GameObject bQuit;
	public static GameObject bProfiles;
	public static GameObject bExtras;
	public static GameObject bHelp;
	public static GameObject bStump;
	public static GameObject bRateItNow;
	public static GameObject bScores;
	public static GameObject bBuyNow;
	public static GameObject biSplash;	
	public static GameObject buyNowSparks;	
	public static GameObject arcadeLock;
	public static GameObject bArcadeUnlock;
	public static GameObject bFreeGames;
	public static GameObject bElvinexGamesLight;
	public static GameObject bElvinexGames;	
	public static GameObject bMoreGames;	
	/// <summary>
	/// Set by U_M_Menu on skuAmazonFire to the inverse of CallNativeCode.AppAlreadyPurchased, so
	/// true means not yet purchased; O_BuyNowLORVOZA reads it each frame.
	/// </summary>
	public static bool permitAlreadyPurch = false;
	/// <summary>
	/// Inverse of CallNativeCode.AppAlreadyRated, so true means not yet rated; it is what U_M_Menu
	/// passes to Utilites.HS_Diam for bRateItNow.
	/// </summary>
	public static bool permitAlreadyRated = false;
	public static bool disable = false;
		
	public static string stringWelcome;
	public string clickedName;



				
	public static GameObject playerNameM;
	public static GameObject bArcade;
	public string hisName;
	
		
	float flashTime = 0;
	float flashTime2 = 0;
	int flashCount;
	int flashCountOLD;
	
	
	public static Material diffuse;
	public static Material font;
	public static Material water;
	public static Material flash;
	public static Material matElvinex;
	/// <summary>
	/// Current and target amplitude of the buy-now bob; the current value starts at 0, so the first
	/// frame after load has no bob.
	/// </summary>
	float speedBuyNow = 0f;
	float speedBuyNowD = 0f;
	

	/// <summary>
	/// Tips panel shown when the locked arcade button is clicked; each scale has a current value
	/// and a D target, and O_TableTips passes both to Utilites.CurveValue3 every frame.
	/// </summary>
	public static Transform textArcadeTipsTr;
	public static Transform tableTipsTr;
	public static float textArcadeTipsScale = 0;
	public static float tableTipsScale = 0;
	public static float textArcadeTipsScaleD = 0;
	public static float tableTipsScaleD = 0;
		
	
	void Update() {
		
		BG.episode = 0;	
		if (O_Menu.cheats == true) O_Cheats();				
		
		// Buttons present on every platform are lit here; platform-only buttons are lit inside the
		// switch, in the case of a platform on which Start keeps them.
		UMenu.ButtonLight (bAdventure, 1);
		UMenu.ButtonLight (bOptions, 1);
		
		UMenu.ButtonLight (bHelp, 1);
		UMenu.ButtonLight (bAchievements, 1);
		
		// Same condition under which Start keeps bMoreGames.
		if (O_Menu.moreGames == true) UMenu.ButtonLight (bMoreGames, 1);						
										
		switch (O_Menu.ourPlatform) {
			
		case O_Menu.skuAmazonFire :

			if (CallNativeCode.AppAlreadySubscription()== true) Utilites.HS_Diam (biSplash, false);	
			// Lights the buy button and shows its sparks while permitAlreadyPurch is true; FX then
			// moves both.
			O_BuyNowLORVOZA();
			FX();					
				
			UMenu.ButtonLight (bExtras, 1);
			UMenu.ButtonLight (bFreeGames, 1);				
			
			break;
			
		case O_Menu.skuAndroidLORVOZA :
			
			UMenu.ButtonLight (bProfiles, 1);
			UMenu.ButtonLight (bQuit, 1);
			UMenu.ButtonLight (bScores, 1);
			break;
			
		case O_Menu.skuAndroidELVINEX :
					
			UMenu.ButtonLight (bProfiles, 1);
			UMenu.ButtonLight (bQuit, 1);
			UMenu.ButtonLight (bScores, 1);
			
			// With resolutionValue true, U_M_Menu destroys bBuyNow and its sparks, so the button
			// is lit and bobbed only while it is false.
			if (O_Menu.resolutionValue == false) {
				UMenu.ButtonLight (bBuyNow, 1);		
				FX();
			}
			
			// Hover highlight: the separate light object is drawn only while the cursor's picked
			// object is bElvinexGames.
			if (O_Cursor.globalPicketObject == bElvinexGames) {
				bElvinexGamesLight.renderer.enabled = true;	
			} else bElvinexGamesLight.renderer.enabled = false;	
						
			break;
		} 
		
		
	
		
		// A name O_Clicked has no case for is left in O_Cursor.globalClickedObject; every handled
		// name clears it.
		if (O_Cursor.globalClickedObject) O_Clicked(O_Cursor.globalClickedObject.name);
		
		
		
		
		
		
		
		
		// O_Clicked runs above, so a cheat unlock through bArcadeUnlock shows here in the same
		// frame; bArcade is lit only when unlocked.
		if (Player.arcadeLock == 1) {				
			arcadeLock.active = false;
			bArcadeUnlock.active = false;
			UMenu.ButtonLight (bArcade, 1);							
		} else {			
			arcadeLock.active = true;  // if the level is not compelte, we stay locked
			bArcadeUnlock.active = true;
		}
		
		if (CallNativeCode.AppAlreadySubscription() == true) Utilites.HS_Diam (biSplash, false);	
		
		// Runs after O_Clicked, so tip targets set by a bArcade click this frame are already in
		// place for the close check.
		O_TableTips();
		
	}
	

	
	
	
	/// <summary>
	/// Called from Update on skuAmazonFire only. The sparks' active flag is written only when it
	/// differs from the wanted state.
	/// </summary>
	void O_BuyNowLORVOZA() {
		if (permitAlreadyPurch == true) {
			UMenu.ButtonLight (bBuyNow, 1);	
			if (buyNowSparks.active == false) buyNowSparks.active = true;
		}
		else
			if (buyNowSparks.active == true) buyNowSparks.active = false;
	}
	
	
	/// <summary>
	/// Runs only while O_Menu.cheats is true, and lights the unlock button with 10 where the other
	/// buttons get 1.
	/// </summary>
	void O_Cheats() {		
		UMenu.ButtonLight (bArcadeUnlock, 10);		
	}
	
	/// <summary>
	/// Outside menuLevel 1 the target drops to 0.1 rather than 0. roll = speedBuyNow*sin(5t)/22, so
	/// at speed 1 the button moves up to about 0.045 units either way with a period of about 1.26
	/// s, and at 0.1 about 0.0045.
	/// </summary>
	void FX() {
		if (O_Menu.menuLevel == 1) {  // only in main menu 
			speedBuyNowD = 1f;			
		} else speedBuyNowD = 0.1f;	// to zero the effect
		
		speedBuyNow = Utilites.CurveValue3(speedBuyNow,speedBuyNowD,1f);
		float roll = speedBuyNow*Mathf.Sin(Time.time*5f)/22f;
		
		// Both use the same roll, so the sparks stay 0.116 below the button and sit at z 1 instead
		// of 0.
		bBuyNow.transform.localPosition = new Vector3(0.258f, -2.284f + roll, 0f);
		buyNowSparks.transform.localPosition = new Vector3(0.258f, -2.4f + roll, 1f);
	}
	
	void O_TableTips() {
		
		// A click closes the tips only once their scale is above 0.01. The bArcade click that
		// raises the targets to 1 arrives while the scale is still 0, so if wasClick flags that
		// same click it cannot close the panel it just opened.
		if (O_Cursor.wasClick == true && tableTipsScale > 0.01f) {
			textArcadeTipsScaleD = 0f;	
			tableTipsScaleD = 0f;
		}					
		// Cleared every frame whether or not it was used, so a flagged click is considered for one
		// frame only.
		O_Cursor.wasClick = false;	
		
		textArcadeTipsScale = Utilites.CurveValue3(textArcadeTipsScale,textArcadeTipsScaleD,5);
		tableTipsScale = Utilites.CurveValue3(tableTipsScale,tableTipsScaleD,5);
		
		// The arcade tips text is squeezed to half width: at scale 0.8 it gets (0.4, 0.8, 0.8).
		textArcadeTipsTr.localScale = new Vector3(textArcadeTipsScale*0.5f, textArcadeTipsScale, textArcadeTipsScale);
		tableTipsTr.localScale = new Vector3(tableTipsScale, tableTipsScale, tableTipsScale);
		
	}
	
	void Flash() {
		if (Time.time - flashTime > flashTime2) {
			flashTime = Time.time;
			flashTime2 = Random.Range(0.6f,0.8f);
			flashCount = Random.Range(0, 9);
			if (flashCount == flashCountOLD) { flashCount++; }
			flashCountOLD = flashCount;
			switch (flashCount) {
				case 0 : Create.Flash( 0.361f,  2.243f, 1f, 0, this.gameObject); break;
				case 2 : Create.Flash( 4.355f, 0.761f, 1f, 0, this.gameObject);  break;
				case 3 : Create.Flash( 0.497f, 0.803f, 1f, 0, this.gameObject); break;
				case 4 : Create.Flash( 4.108f, 2.268f, 1f, 0, this.gameObject); break;
				case 5 : Create.Flash( 4.099f, -0.652f, 1f, 0, this.gameObject); break;
				case 6 : Create.Flash( 1.928f, -1.436f, 1f, 0, this.gameObject); break;
				case 7 : Create.Flash( 4.116f, -2.219f, 1f, 0, this.gameObject); break;
				case 8 : Create.Flash( 1.51f, -2.228f, 1f, 0, this.gameObject); break;
			}
		}
	}
	
	/// <summary>
	/// Maps a clicked button name to its action. Several cases first refresh the target menu with
	/// its static U_M_ method, and the gameplay cases call Create.ScreenChange and set
	/// O_Menu.menuLevel directly instead of using MenuOb.
	/// </summary>
	void O_Clicked(string name) {
		switch (name) {		
		case bRateItNowName:
			O_Menu.Flurry(3);
			
			UMenu.MenuOb(O_Menu.M_Menu, O_Menu.M_RateItNow, "Left", 18);		
			O_Cursor.globalClickedObject = null;
			break;
		
		case bBuyNowName: //go to buy now		
			// skuAndroidLORVOZA has no case because Start destroys bBuyNow on that platform; the
			// click is cleared either way.
			switch (O_Menu.ourPlatform) {
				case O_Menu.skuAmazonFire : 
					UMenu.MenuOb(O_Menu.M_Menu, O_Menu.M_BuyNow, "Left", 17);	
					break;
				
				case O_Menu.skuAndroidELVINEX :
					// The ELVINEX buy menu is refreshed before it is shown.
					O_M_BuyNowELVINEX.U_M_BuyNowELVINEX();				
					UMenu.MenuOb(null, O_Menu.M_BuyNowELVINEX, "Left", 23);
					break;				
			}
			O_Cursor.globalClickedObject = null;
			break;
		
		case bExtrasName://go to Extras
			O_M_Extras.U_M_Extras();
			UMenu.MenuOb(O_Menu.M_Menu, O_Menu.M_Extras, "Right", 16);
			O_Cursor.globalClickedObject = null;
			break;
		
		case bMoreGamesName://go to MoreGames
			UMenu.MenuOb(null, O_Menu.M_MoreGames, "Down", 24);
			O_Cursor.globalClickedObject = null;
			break;
			
			
		case biSplashName:  // SPLASH SCREEN
			CallNativeCode.biSplash();		
			O_Cursor.globalClickedObject = null;
			break;
		
		case bArcadeUnlockName: // unlock arcade, cheat
			// Update applies the new lock state later in this same frame.
			Player.arcadeLock = 1;
			O_Cursor.globalClickedObject = null;
			break;
		case bFreeGamesName: //go to web page			
			CallNativeCode.bMoreGames();
			O_Cursor.globalClickedObject = null;
			break;
		case bElvinexGamesName: //web page
			Application.OpenURL("http://www.studio-site.example/");	
			O_Cursor.globalClickedObject = null;
			break;
		
		
		
		
		case bProfilesName://go to Profiles	
			O_M_Profiles.U_M_Profiles();
			UMenu.MenuOb(O_Menu.M_Menu, O_Menu.M_Profiles, "Down", 2);
			O_Cursor.globalClickedObject = null;
			break;
		
		case bOptionsName:             // go to options
			O_M_Options.U_M_Options();			
			UMenu.MenuOb(O_Menu.M_Menu, O_Menu.M_Options, "Down", 5);			
			O_Cursor.globalClickedObject = null;
			break;
		
		case bScoresName://go to Scores	
			O_M_Scores.U_M_Scores();		
			UMenu.MenuOb(O_Menu.M_Menu, O_Menu.M_Scores, "Right", 6);			
			O_Cursor.globalClickedObject = null;
			break;		
		
			
		case bAchievementsName://go to achievements	
			O_M_Achievements.U_M_Achievements();		
			UMenu.MenuOb(O_Menu.M_Menu, O_Menu.M_Achievements, "Left", 11);			
			O_Cursor.globalClickedObject = null;
			break;		
		
		
		case bHelpName://go to Help		
			O_Menu.findMenuObClonesVar = true;
			O_M_Help.U_M_Help();		
			UMenu.MenuOb(O_Menu.M_Menu, O_Menu.M_Help, "Down", 7);	
			O_Cursor.globalClickedObject = null;
			break;
		
		
		case bArcadeName:// go to Arcadas mode, or not	
			// Unlocked: the player goes to gameplay and straight to arcade at menuLevel 15.
			// Locked: only the tip targets rise to 1, which O_TableTips then scales up, and no
			// menu change happens.
			if (Player.arcadeLock == 1) {
				
				Player.PlayerToGameplay();
				O_M_ArcadeM.U_M_ArcadeM();
				Create.ScreenChange();
				O_Menu.menuLevel = 15;					

			} else {
				
				tableTipsScaleD = 1f;
				textArcadeTipsScaleD = 1f;
				
			}
			
			O_Cursor.globalClickedObject = null;
			break;
		
		case bAdventureName:// go to Adventure
			// PlayerToGameplay runs before the branch, so it happens whether the difficulty menu
			// or the adventure screen follows. A current level of 0 sends the player to choose a
			// difficulty first; any other level resumes at menuLevel 12.
			Player.PlayerToGameplay();
			
			if (Player.adventureCurrentLevel == 0) {
				O_M_Difficulty.U_M_Difficulty();			
				UMenu.MenuOb(O_Menu.M_Menu, O_Menu.M_Difficulty, "Left", 9);
			} else {
				O_M_Adventure.U_M_Adventure();
				Create.ScreenChange();
				O_Menu.menuLevel = 12;		
			}
			
			O_Cursor.globalClickedObject = null;
			break;
		
		case bStumpName://go to STUMP			
			// Start hides bStump's renderer, but it can still be clicked here through its
			// collider, which Enable switches.
			O_M_Stump.U_M_Stump();
			Create.ScreenChange();
			O_Menu.menuLevel = 19;					
			O_Cursor.globalClickedObject = null;
			break;
		
		case bQuitName: // go to questions for Quit, 	
			UMenu.MenuOb(O_Menu.M_Menu, O_Menu.M_Quit, "Up", 10);
			O_Cursor.globalClickedObject = null;
			break;
		
		}
	}
	
	/// <summary>
	/// Turns clicking on or off by switching BoxColliders and leaves renderers alone. Each platform
	/// case covers buttons Start keeps on that platform, and on ELVINEX bBuyNow is touched only
	/// while resolutionValue is false, the case in which U_M_Menu leaves it in place.
	/// </summary>
	public static void Enable(bool en) {
		bArcade.GetComponent("BoxCollider").collider.enabled = en;
				
		bAdventure.GetComponent("BoxCollider").collider.enabled = en;		
		bOptions.GetComponent("BoxCollider").collider.enabled = en;
		bHelp.GetComponent("BoxCollider").collider.enabled = en;
		bAchievements.GetComponent("BoxCollider").collider.enabled = en;
		bStump.GetComponent("BoxCollider").collider.enabled = en;
		switch (O_Menu.ourPlatform) {
		
		case O_Menu.skuAmazonFire :
			bExtras.GetComponent("BoxCollider").collider.enabled = en;
			bRateItNow.GetComponent("BoxCollider").collider.enabled = en;
			biSplash.GetComponent("BoxCollider").collider.enabled = en;	
			bBuyNow.GetComponent("BoxCollider").collider.enabled = en;	
			bFreeGames.GetComponent("BoxCollider").collider.enabled = en;	
			break;
			
			
		case O_Menu.skuAndroidLORVOZA :
			bQuit.GetComponent("BoxCollider").collider.enabled = en;
			bProfiles.GetComponent("BoxCollider").collider.enabled = en;
			bScores.GetComponent("BoxCollider").collider.enabled = en;
			break;
		
					
		case O_Menu.skuAndroidELVINEX :
			bQuit.GetComponent("BoxCollider").collider.enabled = en;
			bProfiles.GetComponent("BoxCollider").collider.enabled = en;
			bScores.GetComponent("BoxCollider").collider.enabled = en;
			bElvinexGames.GetComponent("BoxCollider").collider.enabled = en;
			if (O_Menu.resolutionValue == false) {
				bBuyNow.GetComponent("BoxCollider").collider.enabled = en;	
			} 
			break;
				
		} 
		
		if (O_Menu.moreGames == true) {
			bMoreGames.GetComponent("BoxCollider").collider.enabled = en;
		}
		
	}
	
	/// <summary>
	/// Refreshes platform-dependent state on entry to the main menu, then resets the tips panel and
	/// the arcade lock.
	/// </summary>
	public static void U_M_Menu() {	
		
		switch (O_Menu.ourPlatform) {
			
		case O_Menu.skuAmazonFire :
						
			O_M_Achievements.SendRetrievedAchievements();
				
			// Inverted, so true means the app is not yet rated; permitAlreadyPurch below is
			// inverted the same way and also drives the buy-now lighting in Update.
			permitAlreadyRated = !CallNativeCode.AppAlreadyRated();	
			Utilites.HS_Diam (bRateItNow, permitAlreadyRated);
			
			permitAlreadyPurch = !CallNativeCode.AppAlreadyPurchased();	
			Utilites.HS_Button (bBuyNow, permitAlreadyPurch);
			
			break;
		
			
		case O_Menu.skuAndroidLORVOZA :
			
			
			break;
			
		
		case O_Menu.skuAndroidELVINEX :
		
			// The null check uses Unity's overloaded comparison: once the destroy has taken
			// effect, later calls find these fields equal to null and skip the block.
			if (O_Menu.resolutionValue == true) {
				if (bBuyNow != null) {
					Utilites.HS_Diam (bBuyNow, false);
					Utilites.HS_Diam (buyNowSparks, false);
					Destroy (bBuyNow);
					Destroy (buyNowSparks);
				}
			}
			break;
		} 
		
		
		// Both current scales and targets go to 0 and the transforms are zeroed at once, so every
		// entry starts with the tips closed and nothing left over from a previous visit.
		textArcadeTipsTr.localScale = new Vector3( 0f, 0f, 0f);
		tableTipsTr.localScale = new Vector3( 0f, 0f, 0f);
		tableTipsScaleD = 0f;
		textArcadeTipsScaleD = 0f;
		tableTipsScale = 0f;
		textArcadeTipsScale = 0f;
		
		
		
		
			Utilites.HS_CheatsButton(bArcadeUnlock);
		// Same lock state as in Update, but applied by scaling arcadeLock to 0 or 1 rather than by
		// activation; bArcadeUnlock is active only while locked.
		if (Player.arcadeLock == 1) {				
			arcadeLock.transform.localScale = new Vector3(0f, 0f, 0f);
			bArcadeUnlock.active = false;
		} else {			
			arcadeLock.transform.localScale = new Vector3(1f, 1f, 1f);  // if the level is not compelte, we stay locked
			bArcadeUnlock.active = true;
		}
	}
	
	/// <summary>
	/// Sets each caption by text key with the shared font material, so font must be loaded before
	/// this runs.
	/// </summary>
	void AllText() {
		Utilites.SetText( bArcadeName, this.gameObject, "buttonArcade", font );
		Utilites.SetText( bAdventureName, this.gameObject, "buttonAdventure", font);
		Utilites.SetText( bExtrasName, this.gameObject, "buttonExtras", font);
		Utilites.SetText( bOptionsName, this.gameObject, "buttonOptions", font);
		Utilites.SetText( bHelpName, this.gameObject, "buttonHelp", font);		
		Utilites.SetText( bQuitName, this.gameObject, "buttonQuit", font);
		Utilites.SetText( bScoresName, this.gameObject, "buttonScores", font);
		Utilites.SetText( bProfilesName, this.gameObject, "buttonProfiles", font)	;
		Utilites.SetText( bAchievementsName, this.gameObject, "buttonAchievements", font);		
		Utilites.SetText( bFreeGamesName, this.gameObject, "buttonFreeGames", font);		
	
		Utilites.SetText( bBuyNowName, this.gameObject, "buttonBuyNow", font);		
		Utilites.SetText( bMoreGamesName, this.gameObject, "buttonMoreGames", font);		
		
		// The as cast gives null when the entry is not a string.
		stringWelcome = text.tips["textWelcome"] as string;
		Utilites.SetText( "textArcadeTips", this.gameObject, "arcadeLock", font);
	}

	void Start() {
		
		transform.localPosition = new Vector3(0, 0, -15);		
		Utilites.SetAnimDiam(this.gameObject);		
		
		// Materials are loaded before AllText, which passes font to every caption.
		font = Resources.Load("Texture/M_Menu/font", typeof(Material)) as Material;		
		diffuse = Resources.Load("Texture/M_Menu/texture03", typeof(Material)) as Material;		
		water = Resources.Load("Texture/M_Menu/water", typeof(Material)) as Material;		
		flash = Resources.Load("Texture/M_Menu/flash", typeof(Material)) as Material;	
		
		disable = false;
		AllText();
		
		// All lookups happen before the platform switch below, so each field first refers to a
		// live object; Unity's Destroy takes effect only at the end of the frame.
		bArcade = UMenu.SetButton( this.gameObject, string.Empty, bArcadeName);		
		bAdventure = UMenu.SetButton( this.gameObject, string.Empty, bAdventureName);	
		bOptions = UMenu.SetButton( this.gameObject, string.Empty, bOptionsName);
		bQuit = UMenu.SetButton( this.gameObject, string.Empty, bQuitName);	
		bScores = UMenu.SetButton( this.gameObject, string.Empty, bScoresName);
		bProfiles = UMenu.SetButton( this.gameObject, string.Empty, bProfilesName);	
		bExtras = UMenu.SetButton( this.gameObject, string.Empty, bExtrasName);	
		bHelp = UMenu.SetButton( this.gameObject, string.Empty, bHelpName);	
		bAchievements = UMenu.SetButton( this.gameObject, string.Empty, bAchievementsName);	
		
	
		bBuyNow = UMenu.SetButton( this.gameObject, string.Empty, bBuyNowName);	
		bFreeGames = UMenu.SetButton( this.gameObject, string.Empty, bFreeGamesName);			
	
		bMoreGames = UMenu.SetButton( this.gameObject, string.Empty, bMoreGamesName);	
		
		bRateItNow = UMenu.SetButton( this.gameObject, menuChildName, bRateItNowName);
		biSplash = UMenu.SetButton( this.gameObject, menuChildName, biSplashName);
		bStump = UMenu.SetButton( this.gameObject, menuChildName, bStumpName);
		
		bStump.renderer.enabled = false;
		
		bElvinexGames = UMenu.SetButton( this.gameObject, menuChildName, bElvinexGamesName);
				
		bArcadeUnlock = UMenu.SetCheatsButton(this.gameObject, string.Empty,bArcadeUnlockName);		
		
		// The hover light for bElvinexGames starts hidden; Update shows it while that button is
		// picked.
		bElvinexGamesLight = this.gameObject.transform.Find( menuChildName+"bElvinexGamesLight").gameObject;
		bElvinexGamesLight.renderer.enabled = false;
		matElvinex = bElvinexGamesLight.renderer.sharedMaterial;
		
		buyNowSparks = this.gameObject.transform.Find( "buyNowSparks").gameObject;
		arcadeLock = this.gameObject.transform.Find( menuChildName+"arcadeLock").gameObject;
		textArcadeTipsTr = this.gameObject.transform.Find("textArcadeTips");
		tableTipsTr = this.gameObject.transform.Find(menuChildName+"borderTips");		
		playerNameM =  this.gameObject.transform.Find("playerName").gameObject;
		
		
		
		// Removes what this platform does not use. The fields keep their references, and Update
		// and Enable reach these objects from per-platform cases.
		switch (O_Menu.ourPlatform) {
				
		case O_Menu.skuAmazonFire :
			
			Destroy(bProfiles);
			Destroy(playerNameM);
			Destroy(bScores);			
			Destroy(bQuit);
			Destroy(bElvinexGames);
			Destroy(bElvinexGamesLight);
			break;

		case O_Menu.skuAndroidLORVOZA :
			
			Destroy(biSplash);
			Destroy(bRateItNow);
			Destroy(bExtras);
			Destroy(bFreeGames);
			Destroy(bBuyNow);
			Destroy(this.gameObject.transform.Find( menuChildName+"borderFreeGamesLORVOZA" ).gameObject);
			Destroy(buyNowSparks);
			Destroy(bElvinexGames);
			Destroy(bElvinexGamesLight);
			break;
			
		case O_Menu.skuAndroidELVINEX :
			
			Destroy(biSplash);
			Destroy(bRateItNow);
			Destroy(bExtras);
			Destroy(bFreeGames);
			break;
			
		}
		
		// Matches the moreGames checks in Update and Enable.
		if (O_Menu.moreGames == false) {
			Destroy(bMoreGames);
			Destroy(this.gameObject.transform.Find( menuChildName+"borderMoreGames" ).gameObject);
		}

	}
}
