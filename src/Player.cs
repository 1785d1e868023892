using System.Collections.Generic;
/// <summary>
/// The profiles made in this run, and the current player's values as statics.
/// </summary>
public class Player {
	public static int arcadeLock = 0;			// 1: arcade unlocked
	public static int adventureCurrentLevel = 0;	// 0: adventure not started
	public static List<Player> profiles = new List<Player>();
	public static Player current;

	public int number;
	public string name;
	public int profileArcadeLock = 0;
	public int profileAdventureLevel = 0;

	public static void CreateNew(int n, string name) {
		Player p = new Player();
		p.number = n;
		p.name = name;
		profiles.Add(p);
	}

	/// <summary>Makes the newest profile current and loads its values.</summary>
	public static void SetCurrent() {
		current = profiles[profiles.Count - 1];
		arcadeLock = current.profileArcadeLock;
		adventureCurrentLevel = current.profileAdventureLevel;
	}

	/// <summary>Writes the current values back into the current profile as play starts.</summary>
	public static void PlayerToGameplay() {
		current.profileArcadeLock = arcadeLock;
		current.profileAdventureLevel = adventureCurrentLevel;
	}
}
