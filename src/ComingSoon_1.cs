/*
 * Static panel title and description text for a placeholder mission entry, with a four-star
 * difficulty line added to the description.
 */
using UnityEngine;

public class ComingSoon_1 : MonoBehaviour {
	public static string panelString = "COMING SOON";
	public static string descriptionStringMain ="New Missions - War Technology\n\n     Up coming new missions \n\n";
	public static string descriptionString = descriptionStringMain + "Difficulty: * * * * \n";

	private string missionString = "ComingSoon_1";
	public C4EBombScript bomb1;
	public C4EBombScript bomb2;
}
