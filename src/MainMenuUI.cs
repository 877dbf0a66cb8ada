/*
 * Drives the main menu: most button handlers play a click sound and switch between the main
 * canvas, the level panel and the help, exit and rate-us panels. Start adds the click AudioSource,
 * counts menu visits in Preferences and applies the stored mute state. The two sound buttons mute
 * or unmute this object's AudioSources and store the choice in YHGameSet.isMute. Awake sets a
 * static instance for other scripts.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuUI : MonoBehaviour {

	public bool ismute;
	public static bool firstLoad;

	public AudioClip BtnClickClip;
	private AudioSource srcBtnClick;


	public GameObject helpScreen;
	public GameObject exit_Panel;
	public GameObject rate_Us_Panel;
	public Canvas MainMenu ;
	public Canvas panelLevel;
	public GameObject soundClose_b;
	public GameObject soundOpen_b;
	public static MainMenuUI instance;
	

	 void Awake()
	{

		instance = this;
	}
	void Start () 
	{
		
		// PlaySound needs this source, so the click handlers rely on Start having run.
		srcBtnClick = gameObject.AddComponent<AudioSource>();
		rate_Us_Panel.SetActive(false);

		AudioListener.pause = false;
		Time.timeScale = 1f;

		// The count rises once per Start, and every eighth visit (8, 16, ...) only writes a log
		// line.
		Preferences.Instance.RateUs += 1;
		Debug.Log (Preferences.Instance.RateUs);
		if(Preferences.Instance.RateUs %8==0)
		{
			Debug.Log("in rateus");
		}



		soundOpen_b.GetComponent<Button>().onClick.AddListener(SoundOpenB);


		// When muted, btn_More_Fun also mutes the click source added above, since it mutes every
		// AudioSource on this GameObject.
		ismute = YHGameSet.isMute;
		if(ismute == true) {
			btn_More_Fun();
			soundOpen_b.SetActive(true);
			soundClose_b.SetActive(false);
		}
		
	}

	public void btn_Play()
	{
		if(MiliPay.Instance != null)
		{
			MiliPay.Instance.u3dToJava_msg("100",null,null);	
		}
		
		PlaySound ();

		MainMenu.enabled = false;
		panelLevel.enabled = true;

		// Every level button needs an AnimateLevelButtons component.
		for (int i = 0; i < LevelSelection.instance.levels.Length; i++)
        {
            LevelSelection.instance.levels[i].GetComponent<AnimateLevelButtons>().Play();
        }
    
}

	public void btn_RemoveAds()
	{
		PlaySound ();
	}

	public void btn_help()
	{
		PlaySound ();
		MainMenu.enabled = false;
		helpScreen.SetActive (true);
	}

	public void btn_help_Back()
	{
		PlaySound ();
		MainMenu.enabled = true;
		helpScreen.SetActive (false);
	}

	public void btn_More_Fun()
	{
		// Only AudioSources on this GameObject are muted, not others in the scene.
		AudioSource[] srcs = GetComponents<AudioSource>();
			foreach(AudioSource src in srcs) {
				src.mute = true;
			}
			 YHGameSet.isMute = true;
		soundClose_b.SetActive(false);
		soundOpen_b.SetActive(true);
	}

	public void SoundOpenB() {
			AudioSource[] srcs = GetComponents<AudioSource>();
			foreach(AudioSource src in srcs) {
				src.mute = false;
			}
			YHGameSet.isMute = false;
			soundOpen_b.SetActive(false);
			soundClose_b.SetActive(true);
	}

	public void btn_rate_Now()
	{
		PlaySound ();
		MiliPay.Instance.u3dToJava_exit();
	}

	public void btn_rate_Later()
	{
		PlaySound ();
		MainMenu.enabled = true;
		rate_Us_Panel.SetActive(false);
	}

	public void btn_Exit()
	{
		PlaySound ();
		exit_Panel.SetActive (true);
	}

	public void btn_Exit_Yes()
	{
		PlaySound ();
		Application.Quit ();
	}

	public void btn_Exit_No()
	{
		PlaySound ();
		exit_Panel.SetActive (false);
		MainMenu.enabled = true;
	}

	public void PlaySound()
	{
		srcBtnClick.clip = BtnClickClip;
		srcBtnClick.Play ();
	}
}
