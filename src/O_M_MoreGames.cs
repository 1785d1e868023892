/*
 * Runs the more-games screen: the invisible hit objects bSM1c and bSM2c take hover and clicks,
 * while the visible bSM and bSM2 objects wobble and their spark emitters run while hovered. Each
 * frame FX returns every effect target and emitter to rest, then FX2 re-arms only the one under
 * the cursor, so an effect stops once the cursor leaves. Clicks open O_Menu.moreGamesURL1 or
 * moreGamesURL2, or close the screen through UMenu.MenuOb.
 */
using UnityEngine;
public class O_M_MoreGames : MonoBehaviour {		
		
	public const string bCloseName 		= "bClose";		
	public const string bSM1Name 		= "bSM1c";		
	public const string bSM2Name 		= "bSM2c";		

	
		
	public GameObject bClose;
	public GameObject bSM1;
	public GameObject bSM2;
	public GameObject bSM1c;
	public GameObject bSM2c;
	string clickedName;
	
		
	
		
	
	
	
	/// <summary>
	/// Current and target roll and scale for each visual; at rest the targets are 0 degrees and
	/// scale 1.
	/// </summary>
	float bSM1_Scale = 1f;
	float bSM1_ScaleD = 1f;
	float bSM2_Scale = 1f;
	float bSM2_ScaleD = 1f;
	float bSM1_Roll = 0f;
	float bSM1_RollD = 0f;
	float bSM2_Roll = 0f;
	float bSM2_RollD = 0f;
	
	/// <summary>
	/// Static and set in Start; the close case switches emission off so leaving the screen stops
	/// new sparks.
	/// </summary>
	public static ParticleEmitter sparksSM1;
	public static ParticleEmitter sparksSM2;

		
	string menuChildName = "M_MoreGames/";                              
	void Update() {
		UMenu.ButtonLight (bClose, 1);
			
		if (O_Cursor.globalClickedObject) O_Clicked(O_Cursor.globalClickedObject.name);	
		FX();
	}
	
	void FX() {
		
		// The reset happens before FX2, so only the hovered object's targets and emitter differ
		// from rest in a given frame.
		sparksSM1.emit  = false;
		sparksSM2.emit  = false;
		
		bSM1_RollD = 0f;
		bSM1_ScaleD = 1f;
		
		bSM2_RollD = 0f;
		bSM2_ScaleD = 1f;
		
		
		if (O_Cursor.globalPicketObject != null) FX2(O_Cursor.globalPicketObject.name);
				
		bSM1_Roll = Utilites.CurveValue(bSM1_Roll, bSM1_RollD,2f);	
		bSM1_Scale = Utilites.CurveValue(bSM1_Scale, bSM1_ScaleD, 2f);	
		bSM1.transform.localEulerAngles = new Vector3(0, 0, bSM1_Roll);
		bSM1.transform.localScale = new Vector3(bSM1_Scale, bSM1_Scale, bSM1_Scale);
		
		bSM2_Roll = Utilites.CurveValue(bSM2_Roll, bSM2_RollD,2f);	
		bSM2_Scale = Utilites.CurveValue(bSM2_Scale, bSM2_ScaleD, 2f);	
		bSM2.transform.localEulerAngles = new Vector3(0, 0, bSM2_Roll);
		bSM2.transform.localScale = new Vector3(bSM2_Scale, bSM2_Scale, bSM2_Scale);
				
		
	}
	
	void FX2(string name) {
		switch (name) {					
			
		case bSM1Name:
			// While hovered the targets swing: roll within ±3 degrees, scale between about 0.917
			// and 1.083 (1 ∓ 1/12), and FX passes them with the current values to
			// Utilites.CurveValue.
			bSM1_RollD = 3*Mathf.Sin (Time.time*2.2f);	
			bSM1_ScaleD = 1 - Mathf.Cos(Time.time*1.8f)/12f;
			sparksSM1.emit  = true;		
			break;
		
		case bSM2Name:
			bSM2_RollD = 3*Mathf.Sin (Time.time*2.2f);	
			bSM2_ScaleD = 1 - Mathf.Cos(Time.time*1.8f)/12f;
			sparksSM2.emit  = true;
			break;		
		
							
		}
	}
	


	void O_Clicked(string name) {
		switch (name) {		
		
		case bCloseName:
			
			sparksSM1.emit = false;
			sparksSM2.emit = false;
			
			UMenu.MenuOb(O_Menu.M_MoreGames, null, "Up", 1);
			O_Cursor.globalClickedObject = null;					
			break;			
			
		
		case bSM1Name:	
			Application.OpenURL(O_Menu.moreGamesURL1);
			O_Cursor.globalClickedObject = null;					
			break;			
			
		
		case bSM2Name:	
			Application.OpenURL(O_Menu.moreGamesURL2);
			O_Cursor.globalClickedObject = null;					
			break;			
			
			
				
		}
	}

	
	void AllText() {
		Utilites.SetText( bCloseName, this.gameObject, "buttonClose", null);		
	}
	
	void Start() {
		
		transform.localPosition = new Vector3(0, 0, 0);		
		Utilites.SetAnimDiam(this.gameObject);		
		
		AllText();
		
		bClose = UMenu.SetButton( this.gameObject, string.Empty, bCloseName);	
		
		// The hit objects are not drawn, since their renderers are turned off, so only the bSM and
		// bSM2 visuals show.
		bSM1c = UMenu.SetButton( this.gameObject, menuChildName, bSM1Name);	
		bSM2c = UMenu.SetButton( this.gameObject, menuChildName, bSM2Name);	
		bSM1c.renderer.enabled = false;
		bSM2c.renderer.enabled = false;
		
		bSM1 = this.gameObject.transform.Find( menuChildName+"bSM").gameObject;					
		bSM2 = this.gameObject.transform.Find( menuChildName+"bSM2").gameObject;					
		
		sparksSM1 = this.gameObject.transform.Find("sparksSM1").gameObject.GetComponent("ParticleEmitter") as ParticleEmitter;	
		sparksSM1.emit = false;
		sparksSM2 = this.gameObject.transform.Find("sparksSM2").gameObject.GetComponent("ParticleEmitter") as ParticleEmitter;	
		sparksSM2.emit = false;
	}
}
