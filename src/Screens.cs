using UnityEngine;
// The screens that the main menu opens and whose content is not part of this project: each holds
// only the refresher that the main menu calls before it shows that screen.

public class O_M_BuyNowELVINEX : MonoBehaviour {
	public static void U_M_BuyNowELVINEX() {
	}
}

public class O_M_Extras : MonoBehaviour {
	public static void U_M_Extras() {
	}
}

public class O_M_Profiles : MonoBehaviour {
	public static void U_M_Profiles() {
	}
}

public class O_M_Options : MonoBehaviour {
	public static void U_M_Options() {
	}
}

public class O_M_Scores : MonoBehaviour {
	public static void U_M_Scores() {
	}
}

public class O_M_Achievements : MonoBehaviour {
	public static void U_M_Achievements() {
	}

	public static void SendRetrievedAchievements() {
	}
}

public class O_M_Help : MonoBehaviour {
	public static void U_M_Help() {
	}
}

public class O_M_ArcadeM : MonoBehaviour {
	public static void U_M_ArcadeM() {
	}
}

public class O_M_Difficulty : MonoBehaviour {
	public static void U_M_Difficulty() {
	}
}

public class O_M_Adventure : MonoBehaviour {
	public static void U_M_Adventure() {
	}
}

public class O_M_Stump : MonoBehaviour {
	public static void U_M_Stump() {
	}
}
