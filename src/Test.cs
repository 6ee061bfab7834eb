/*
 * On start, reports a fixed user gender, a fixed birth year and one purchase to Unity Analytics.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class Test: MonoBehaviour {

	void Start () {
		Gender g = Gender.Female;
		Analytics.SetUserGender(g);

		int year = 2014;
		Analytics.SetUserBirthYear(year);

		Analytics.Transaction("12345abcde", 0.99m, "USD");
	}
}
