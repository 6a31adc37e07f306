/*
 * When called, finds the object tagged countdown and sets the countdown flag on its
 * CountdownManager to true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Countdown : MonoBehaviour
{
    CountdownManager cdm;

    public void startCountdownNow()
    {
        cdm = GameObject.FindWithTag("countdown").GetComponent<CountdownManager>();
        cdm.countdown = true;
    }
}
