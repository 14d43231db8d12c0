using UnityEngine;

/// <summary>
/// Shows the remaining TechPoints with thousands separators, for example 12500 as 12,500.
/// </summary>
public class UpdateTechPointsDisplay : MonoBehaviour {
	private tk2dTextMesh		tpText;
	
	// Use this for initialization
	void Awake (){
	}

	// Use this for initialization
	void Start (){
		tpText = this.GetComponent<tk2dTextMesh>();
		updateTechPointsDisplay();
	}
	
	// Update is called once per frame
	void Update (){
	}
	
	public void updateTechPointsDisplay(){
		int	curTechPoints = GameDataScript.getRemainingTechPoints();
		
		// The dialog label gets the long prefix and every other label the short TP form.
		if( this.name.Equals("TechPointsTextDialog") ){
			tpText.text = "TechPoints: "+curTechPoints.ToString("n0");		
		}else{
			tpText.text = "TP: "+curTechPoints.ToString("n0");
		}	
	}
}
