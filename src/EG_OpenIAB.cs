using UnityEngine;
using System;

/// <summary>
/// The game's side of the app store, on the "OpenIAB" object: prices, TechPoints purchases and the
/// free TechPoints offers. Every credit refreshes the TechPoints labels in the scene.
/// </summary>
public class EG_OpenIAB : MonoBehaviour {

	/// <summary>
	/// True when no free daily credit was taken in the last 24 hours; a stored 0 means never.
	/// </summary>
	public bool checkFreeDailyCredit() {
		float lastTime = GameDataScript.getLastFreeCreditTime();
		return lastTime == 0.0f || getHoursNow() - lastTime >= 24.0f;
	}

	public bool freeDailyCredit(int techPoints) {
		if (!checkFreeDailyCredit()) {
			return false;
		}
		GameDataScript.setLastFreeCreditTime(getHoursNow());
		freeCredit(techPoints);
		return true;
	}

	public void freeCredit(int techPoints) {
		GameDataScript.creditTechPoints(techPoints);
		foreach (UpdateTechPointsDisplay tpDisplay in FindObjectsOfType<UpdateTechPointsDisplay>()) {
			tpDisplay.updateTechPointsDisplay();
		}
	}

	public string GetSKUPrice(string sku) {
		return AppStore.GetPrice(sku);
	}

	/// <summary>
	/// Only a purchase the store reports paid credits the SKU's TechPoints.
	/// </summary>
	public void Purchase(string sku) {
		if (AppStore.Purchase(sku)) {
			freeCredit(getSKUTechPoints(sku));
		}
	}

	int getSKUTechPoints(string sku) {
		if (sku.Equals("android.50k.techpoints")) return 50000;
		if (sku.Equals("android.105k.techpoints")) return 105000;
		if (sku.Equals("android.500k.techpoints")) return 500000;
		if (sku.Equals("android.1000k.techpoints")) return 1000000;
		if (sku.Equals("android.7000k.techpoints")) return 7000000;
		return 0;
	}

	// Hours since 1970, the unit the last free credit time is kept in.
	float getHoursNow() {
		return (float)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalHours;
	}
}
