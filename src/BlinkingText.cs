/*
 * Makes a UI Text blink by swapping its alpha between 1 and 0 every half second in an endless
 * coroutine. Start caches the Text and starts the loop through StartBlinking.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class BlinkingText : MonoBehaviour
{
    private Text text;
    void Start()
    {
        text = GetComponent<Text>();
        StartBlinking();
    }

    IEnumerator Blink()
    {
        // The loop never ends by itself; only StopCoroutine halts it. Each pass changes only the
        // alpha and keeps the red, green and blue values.
        while (true)
        {
            // Alpha is compared as text: exactly 0 shows the text, any other alpha hides it.
            switch (text.color.a.ToString())
            {
                case "0":
                    text.color = new Color(text.color.r, text.color.g, text.color.b, 1f);
                    yield return new WaitForSeconds(0.5f);
                    break;
                default:
                    text.color = new Color(text.color.r, text.color.g, text.color.b, 0f);
                    yield return new WaitForSeconds(0.5f);
                    break;
            }
        }

      
    }

    void StartBlinking()
    {
        // Stopping by name before starting keeps a second Blink loop from running alongside the
        // first.
        StopCoroutine("Blink");
        StartCoroutine("Blink");
    }

    void StopBlinking()
    {
        StopCoroutine("Blink");
    }
}
