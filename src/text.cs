/*
 * Maps text keys to the English strings that Utilites.SetText copies into a child's TextMesh; the
 * keys the screens ask for must match these entries exactly.
 */
using System.Collections;
/// <summary>
/// The strings that the screens show.
/// </summary>
public class text {
	/// <summary>
	/// A key missing here gives null from the Hashtable, and that null becomes the text.
	/// </summary>
	public static Hashtable tips = new Hashtable {
		{ "buttonArcade", "Arcade" },
		{ "buttonAdventure", "Adventure" },
		{ "buttonExtras", "Extras" },
		{ "buttonOptions", "Options" },
		{ "buttonHelp", "Help" },
		{ "buttonQuit", "Quit" },
		{ "buttonScores", "Scores" },
		{ "buttonProfiles", "Profiles" },
		{ "buttonAchievements", "Achievements" },
		{ "buttonFreeGames", "Free Games" },
		{ "buttonBuyNow", "Buy Now" },
		{ "buttonMoreGames", "More Games" },
		{ "textWelcome", "Welcome" },
		{ "arcadeLock", "Finish the adventure to unlock arcade" },
		{ "buttonClose", "Close" },
		{ "buttonOk", "OK" },
		{ "textEnterName", "Enter your name" },
		{ "textUpTo9Characters", "up to 9 characters" },
	};
}
