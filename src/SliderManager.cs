using UnityEngine;
using UnityEngine.UI;

public class SliderManager : MonoBehaviour
{
	public AudioSource audio;
	public Text sliderText;
	public Slider slider;
	public string preword;
	// Start is called before the first frame update
	void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		audio.volume = slider.value;
		// e.g. preword "Volume ", value 0.5, max 1 gives "Volume 0.5/1".
		sliderText.text = preword + slider.value.ToString() + "/" + slider.maxValue;

    }
}
