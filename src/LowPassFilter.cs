using UnityEngine;

/// <summary>
/// A first-order low-pass filter that smooths a signal one sample at a time.
/// </summary>
public class LowPassFilter {
	public float lastValue;
	private float filterConstant;

	public LowPassFilter() {
		
	}

	public void lowPassFilterInit(float rate, float cutOffFreq) {
		float deltaTimePerSample = 1.0f / rate; // 1/rate
		float timeConstant = 1.0f / cutOffFreq;
		// With rate 60 and cutoff 5, dt is 1/60 and the time constant is 1/5, giving a constant of
		// about 0.077, the weight each new sample gets.
		filterConstant = deltaTimePerSample / (deltaTimePerSample + timeConstant);
	}
	
	public float getLowPassFilterValue(float rawValue) {
		// lastValue starts at 0, so the first outputs rise from zero toward the signal.
		float filteredValue = rawValue * filterConstant + lastValue * (1 - filterConstant);
		lastValue = filteredValue;

		return filteredValue;
	}
}
