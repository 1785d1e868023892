/*
 * Holds the build settings and menu state as statics that the other scripts share, and when the
 * scene starts it caches each screen under _Menu in a static field, then opens New Player over the
 * menu.
 */
using UnityEngine;
/// <summary>
/// Root of the menu scene (_Menu). Holds the build settings and the menu state, and finds the
/// screens. No profile exists when the program starts, so Start opens New Player over the menu.
/// </summary>
public class O_Menu : MonoBehaviour {
	/// <summary>
	/// Values for ourPlatform, which Program and the tests set before the first frame runs Start.
	/// </summary>
	public const int skuAmazonFire		= 1;
	public const int skuAndroidLORVOZA	= 2;
	public const int skuAndroidELVINEX	= 3;

	public static int ourPlatform = skuAndroidLORVOZA;
	public static bool cheats = false;
	public static bool moreGames = true;
	public static bool resolutionValue = false;
	public static string moreGamesURL1 = "http://www.studio-site.example/games1.html";
	public static string moreGamesURL2 = "http://www.studio-site.example/games2.html";

	public static int menuLevel = 0;
	public static bool findMenuObClonesVar = false;

	public static GameObject M_Menu;
	public static GameObject M_RateItNow;
	public static GameObject M_BuyNow;
	public static GameObject M_BuyNowELVINEX;
	public static GameObject M_Extras;
	public static GameObject M_MoreGames;
	public static GameObject M_Profiles;
	public static GameObject M_Options;
	public static GameObject M_Scores;
	public static GameObject M_Achievements;
	public static GameObject M_Help;
	public static GameObject M_Difficulty;
	public static GameObject M_Quit;
	public static GameObject M_NewPlayer;

	public static void Flurry(int n) {
		CallNativeCode.Flurry(n);
	}

	/// <summary>
	/// Finds only a direct child of _Menu with that name; if a screen is missing, .gameObject
	/// throws, so Start needs every screen to be built.
	/// </summary>
	GameObject Screen(string name) {
		return transform.Find(name).gameObject;
	}

	void Start() {
		M_Menu = Screen("M_Menu");
		M_RateItNow = Screen("M_RateItNow");
		M_BuyNow = Screen("M_BuyNow");
		M_BuyNowELVINEX = Screen("M_BuyNowELVINEX");
		M_Extras = Screen("M_Extras");
		M_MoreGames = Screen("M_MoreGames");
		M_Profiles = Screen("M_Profiles");
		M_Options = Screen("M_Options");
		M_Scores = Screen("M_Scores");
		M_Achievements = Screen("M_Achievements");
		M_Help = Screen("M_Help");
		M_Difficulty = Screen("M_Difficulty");
		M_Quit = Screen("M_Quit");
		M_NewPlayer = Screen("M_NewPlayer");

		O_M_NewPlayer.U_M_NewPlayer();
		// A null from keeps the main menu in place under New Player, and level 3 keeps its buttons
		// from taking clicks, since MenuOb enables them only at level 1.
		UMenu.MenuOb(null, M_NewPlayer, "Down", 3);
	}
}
