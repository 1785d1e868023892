/*
 * Lets the player type a name and confirm it: each frame Update reads keyboard input into the
 * static newName, blinks a text cursor, and takes Enter or a click on bOk as confirmation. A
 * non-empty name creates the player with Player.CreateNew, makes it current, refreshes the main
 * menu through O_M_Menu.U_M_Menu and switches to it; an empty one plays the refusal sound.
 */
using UnityEngine;
public class O_M_NewPlayer : MonoBehaviour {
	
		
	public const string bOkName 		= "bOk";
	public GameObject bOk;
	string clickedName;

	public static GameObject playerNameM;
	
	float timeName;		
	public string textCursor;
	public bool cursNameC;
	public bool namePermit = true;
	public static string newName = string.Empty;
	void Update() {
				
		newName = Utilites.InputPlayerName( newName );
		
		// Toggles every 0.15 s, so the cursor is shown for 0.15 s and blank for 0.15 s.
		if ( Time.time - timeName > 0.15 ) {
			timeName = Time.time;
			cursNameC = !cursNameC;	
			switch (cursNameC) {
				case true : textCursor = "|"; break;
				case false : textCursor = " "; break;
			}
					
		}

		
		// namePermit is worked out before O_Clicked, so OK is checked against this frame's name.
		namePermit = false;
		if (newName.Length > 0)  namePermit = true;
		
		// Either Enter key stands in for a click on bOk and takes priority over any clicked
		// object; an empty clickedName passes through O_Clicked with no effect.
		if ( (Input.GetKeyDown(KeyCode.KeypadEnter)) || (Input.GetKeyDown(KeyCode.Return)) ) {
			clickedName = bOkName;
		} else if ( O_Cursor.globalClickedObject ) clickedName = O_Cursor.globalClickedObject.name;
		else clickedName = string.Empty;
		
		O_Clicked(clickedName);			
		
		
		
		
		
		switch (namePermit) {
			case true : 
				UMenu.ButtonLight (bOk, 1);	
				break;
			case false : 
				UMenu.ButtonLight (bOk, -1);	
				break;
		}		
		
		// The cursor character is appended for display only; newName itself never holds it.
		Utilites.U_Text(playerNameM, newName + textCursor );
		
	}		
	
	/// <summary>
	/// Clears the name for a fresh entry; playerNameM must already have been set by Start.
	/// </summary>
	public static void U_M_NewPlayer() {		
		newName = string.Empty;
		Utilites.U_Text(playerNameM, newName);
	}
		
	void O_Clicked(string clickedName) {
		switch (clickedName) {	
		case bOkName:
			if (namePermit == true) {			
								
				Player.CreateNew(1,newName);
				Player.SetCurrent();
				O_M_Menu.U_M_Menu();
				
				UMenu.MenuOb(O_Menu.M_NewPlayer, O_Menu.M_Menu, "Up", 1);
			} else {
				O_Audio.soundSource.PlayOneShot(O_Audio.menu_No);
			}
			// Cleared on refusal as well, so a single click plays the sound once.
			O_Cursor.globalClickedObject = null;
			break;
				
		}
	}
	
	void AllText() {
		Utilites.SetText( bOkName, this.gameObject, "buttonOk", null);				
		Utilites.SetText( "textEnterName", this.gameObject, "textEnterName", null);				
		Utilites.SetText( "textUpTo9Characters", this.gameObject, "textUpTo9Characters", null);				
	}
		
	void Start() {		
		
		transform.localPosition = new Vector3(0, 0, 0);		
		Utilites.SetAnimDiam(this.gameObject);		
		AllText();
		
		bOk = UMenu.SetButton( this.gameObject, string.Empty, bOkName);	
		playerNameM =  this.gameObject.transform.Find("playerName").gameObject;  
		Utilites.U_Text(playerNameM, string.Empty);
		
		
		
		// Removes the Back object found by its absolute scene path.
		Destroy(GameObject.Find("/_Menu/M_NewPlayer/M_NewPlayer/Back"));
	}
}
