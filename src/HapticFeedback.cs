/*
 * Vibrates the handheld device through Unity, whatever feedback type is passed.
 */
using UnityEngine;

public class HapticFeedback {

	public static void Generate(UIFeedbackType type) {

        Handheld.Vibrate();
	}

}
