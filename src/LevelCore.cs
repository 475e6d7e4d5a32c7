/*
 * Runs one level. Start gathers the camera, finish point and HUD components, adds a paused
 * LevelClock and starts the engine sound. Static entry points then forward to the single INSTANCE
 * to end, fail, pause or resume the level. Ending and failing hide the driving HUD and pause the
 * car, cargo, wagons, clock and engine sound; each happens once, and whichever comes first blocks
 * the other. ChangePlayer swaps the player for a new prefab copy and points the finish point and
 * all three cameras at its "PlayerCar" child. Static fields keep a last player position and
 * rotation across calls.
 */
using UnityEngine;
using System.Collections;

public class LevelCore : LevelSettings {
	public static LevelCore INSTANCE;

	public GameObject HUD;
	public GameObject player;
	public GameObject playerPrefab;
	public Camera camera;

	public GameObject metaObject;

	MetaPoint meta;
	SmoothFollow camType1;
	ZoomCam camType2;
	TopCamera camType3;
	HUD_SteerWheel hudSteerWheel;
	HUD_Accelerate hudAccelerate;
	HUD_Brake hudBrake;
	HUD_CamSwitch hudCam;
	HUD_Gearbox hudGearbox;
	HUD_EndLevel hudEndLevel;
	HUD_Failed hudFailedLevel;
	HUD_Pause hudPause;
	HUD_SettingsMenu hudSettings;
	HUD_Clock hudClock;
	LevelClock clock;
	bool levelEnd = false;
	bool levelFailed = false;

    static Vector3 LAST_PLAYER_POSITION = Vector3.zero;
    static Vector3 LAST_PLAYER_ANGLES = Vector3.zero;

	static bool CLOCK_ACTIVE = false;

	void Start () { 
		// Every static wrapper below dereferences INSTANCE, so none may be called before this
		// Start has run.
		INSTANCE = this;
		RenderSettings.ambientLight = Color.white;
		// In the editor the active level number is taken from the loaded scene index minus 2.
		if(Application.isEditor) Settings.SetActiveLevel(Application.loadedLevel-2);
		Settings.init ();
		// Reset here because statics outlive the scene; without it StartClock would do nothing
		// after a reload.
		CLOCK_ACTIVE = false;
		Time.timeScale = 1;
		SoundClass.StartEngine ();
		Destroy(this.gameObject.GetComponent<HUDFPS> ());
		
		meta = metaObject.GetComponent("MetaPoint") as MetaPoint;
		camType1 = camera.GetComponent("SmoothFollow") as SmoothFollow;
		camType2 = camera.GetComponent("ZoomCam") as ZoomCam;
		camType3 = camera.GetComponent("TopCamera") as TopCamera;


		hudSteerWheel = HUD.GetComponent("HUD_SteerWheel") as HUD_SteerWheel;
		hudAccelerate = HUD.GetComponent("HUD_Accelerate") as HUD_Accelerate;
		hudBrake = HUD.GetComponent("HUD_Brake") as HUD_Brake;
		hudCam = HUD.GetComponent("HUD_CamSwitch") as HUD_CamSwitch;
		hudGearbox = HUD.GetComponent("HUD_Gearbox") as HUD_Gearbox;
		hudEndLevel = HUD.GetComponent("HUD_EndLevel") as HUD_EndLevel;
		hudFailedLevel = HUD.GetComponent("HUD_Failed") as HUD_Failed;
		hudPause = HUD.GetComponent("HUD_Pause") as HUD_Pause;
		hudSettings = HUD.GetComponent("HUD_SettingsMenu") as HUD_SettingsMenu;
		hudClock = HUD.GetComponent("HUD_Clock") as HUD_Clock;
		// The clock starts paused and runs only once StartClock is called.
		clock = this.gameObject.AddComponent("LevelClock") as LevelClock;

		clock.pause = true;

		SetGear (hudGearbox.getGear ());

	
	}
	IEnumerator EndTimeTest()
	{
		yield return new WaitForSeconds(1.5f);
		ShowEndLevel ();
	}

	void Update(){
	}

	public static void ShowEndLevel(){
		INSTANCE.ShowEndScreen ();
	}
	public static void ShowFailedLevel(Vector3 collisionPoint){
		INSTANCE.ShowFailedScreen (collisionPoint);
	}
	public static void ShowPause(){
		// Toggles on the pause HUD's visible flag.
		if(!INSTANCE.hudPause.visible)
			INSTANCE.ShowPauseScreen ();
		else
			INSTANCE.HidePauseScreen ();
	}
	public static void Pause()
	{
		INSTANCE.PauseLevel ();
	}
	public static void Return()
	{
		INSTANCE.ReturnLevel ();
	}
	public static void HidePause()
	{
		INSTANCE.HidePauseScreen ();
	}
	void ShowEndScreen(){
		// Both flags are checked so the end screen is shown at most once, and never after a
		// failure.
		if (levelFailed)
			return;
		if (levelEnd)
			return;
		PauseLevel ();
		levelEnd = true;
		hudSteerWheel.visible = false;
		hudAccelerate.visible = false;
		hudBrake.visible = false;
		hudCam.visible = false;
		hudGearbox.visible = false;
		hudClock.visible = false;
		hudSettings.visible = false;

		hudEndLevel.Show ();

		SoundClass.StopEngine ();
		// The analytics event carries the level time rounded to hundredths of a second.
		GA.API.Design.NewEvent("Level Complete "+Settings.GetActiveLevel()+": ", LevelClock.GetTime());
	}
	public static  bool IsScreenDisplay(){
		if (INSTANCE.levelEnd)
			return true;
		if (INSTANCE.levelFailed)
			return true;
		return false;
	}

	void ShowFailedScreen(Vector3 collisionPoint){
		if (levelEnd)
			return;
		if (levelFailed)
			return;
		// A zero collision point is treated as no crash and ignored.
		if (collisionPoint == Vector3.zero)
			return;
		levelFailed = true;

		SoundClass.PlayCrash ();

        GooglePlay.IncrementFailedLevelAchievement();

		hudSteerWheel.visible = false;
		hudAccelerate.visible = false;
		hudBrake.visible = false;
		hudCam.visible = false;
		hudGearbox.visible = false;
		hudClock.visible = false;
		hudSettings.visible = false;

		Pause ();
		SoundClass.StopEngine ();

		// The arrow appears 15 units above the crash point and springs down to 0.5 above it over
		// one second.
		GameObject go = Instantiate (Resources.Load ("Crash Arrow"), new Vector3(collisionPoint.x, collisionPoint.y+15, collisionPoint.z), Quaternion.identity) as GameObject;
		iTween.MoveTo(go, iTween.Hash("y", collisionPoint.y+0.5f,"time", 1, "delay", 0d, "easeType", iTween.EaseType.spring));

		// The failure panel appears 1.5 seconds later, after the arrow animation.
		StartCoroutine (DelayShowFailedScreen ());

		GA.API.Design.NewEvent("Level Failed "+Settings.GetActiveLevel()+": ", collisionPoint);
	}

	IEnumerator DelayShowFailedScreen(){
		yield return new WaitForSeconds (1.5f);
		hudFailedLevel.Show ();
	}

	void HideFailedScreen(){
		hudFailedLevel.Hide ();
		hudSteerWheel.visible = true;
		hudAccelerate.visible = true;
		hudBrake.visible = true;
		hudCam.visible = true;
		hudGearbox.visible = true;
		hudClock.visible = true;
		Return ();
	}
	void ShowPauseScreen(){
		hudSteerWheel.visible = false;
		hudAccelerate.visible = false;
		hudBrake.visible = false;
		hudCam.visible = false;
		hudGearbox.visible = false;
		hudClock.visible = false;
		hudPause.Show ();
		// Pausing hides the HUD but leaves the settings menu as it is, unlike the end and failure
		// screens.
		Pause ();
	}
	void HidePauseScreen(){
		hudSteerWheel.visible = true;
		hudAccelerate.visible = true;
		hudBrake.visible = true;
		hudCam.visible = true;
		hudGearbox.visible = true;
		hudClock.visible = true;
		hudPause.Hide ();
		Return ();

	}

	void PauseLevel(){		
		// The Car is looked up on each call, so it follows a player swapped by ChangePlayer.
		Car car = player.GetComponentInChildren (typeof(Car)) as Car;
		car.Pause ();
		PauseCargo ();
		PauseWagon ();
		clock.pause = true;
		SoundClass.PauseEngine ();
	}

	void ReturnLevel(){
		Car car = player.GetComponentInChildren (typeof(Car)) as Car;
		car.Resume ();
		ResumeCargo ();
		ResumeWagon ();
		// GetTime rounds to hundredths, so the clock resumes only if it has already run at least
		// 0.005 seconds; a level whose clock has not started stays at zero.
		if (LevelClock.GetTime () > 0)
			clock.pause = false;
		SoundClass.ResumeEngine ();
	}
	void PauseCargo() {
		// Cargo and wagons are searched for across the whole scene on every pause and resume.
		Cargo[] list = FindObjectsOfType(typeof(Cargo)) as Cargo[];
		foreach(Cargo c in list){
			c.Pause();		
		}
	}
	void ResumeCargo(){
		Cargo[] list = FindObjectsOfType(typeof(Cargo)) as Cargo[];
		foreach(Cargo c in list){
			c.Resume();		
		}
	}
	void PauseWagon() {
		Wagon[] list = FindObjectsOfType(typeof(Wagon)) as Wagon[];
		foreach(Wagon c in list){
			c.Pause();		
		}
	}
	void ResumeWagon(){
		Wagon[] list = FindObjectsOfType(typeof(Wagon)) as Wagon[];
		foreach(Wagon c in list){
			c.Resume();		
		}
	}
	public static void StartClock()
	{
		// Starts the clock once per level; later calls return early.
		if (CLOCK_ACTIVE) {
						return;		
				
		}
		CLOCK_ACTIVE = true;
		INSTANCE.clock.pause = false;
	}
	public static void ChangePlayer(GameObject ghost)
	{
		GameObject player = Instantiate(INSTANCE.playerPrefab, ghost.transform.position, ghost.transform.rotation) as GameObject;
		Car car = player.GetComponentInChildren (typeof(Car)) as Car;
		car.enabled = true;
		Destroy(INSTANCE.player);
		// INSTANCE.player is replaced before the two helpers below read it, since they look for
		// "PlayerCar" under the new object.
		INSTANCE.player = player;
		INSTANCE.ChangeMetaCar (INSTANCE.player);
		INSTANCE.ChangeCameraTarget (INSTANCE.player);
		SoundClass.PlayConnect ();
	}

	void ChangeCameraTarget(GameObject gameObject){
		GameObject carBody = getChildGameObject (gameObject, "PlayerCar");

		camType1.target = carBody.transform;
		camType2.target = carBody.transform;
		camType3.target = carBody.transform;
	}
	void ChangeMetaCar(GameObject gameObject){
		GameObject carBody = getChildGameObject (gameObject, "PlayerCar");

		meta.car = carBody;

	}
	public static GameObject getChildGameObject(GameObject fromGameObject, string withName) {
		// GetComponentsInChildren includes the object itself, so the root can match. The first
		// match found is returned, and null when no object has that name.
		Component[] ts = fromGameObject.GetComponentsInChildren(typeof(Transform));
		foreach (Transform t in ts) if (t.gameObject.name == withName) return t.gameObject;
		return null;
	}
	public static void SetGear(int id)
	{
		Car.GEAR_ID = id;
	}

    public static void SavePlayerPosition(Vector3 position, Vector3 eulerAngles)
    {
        // Stores a new pose only when it is more than 8 units from the last stored one. For
        // example, from (0,0,0) a position at (5,0,5) is about 7.07 away and ignored, while
        // (6,0,6) at about 8.49 is kept. The rotation is updated only together with the position.
        var distance = Vector3.Distance(LAST_PLAYER_POSITION, position);
        if (distance > 8)
        {
            LAST_PLAYER_POSITION = position;
            LAST_PLAYER_ANGLES = eulerAngles;
        }
    }

    public static Vector3 GetSavedPlayerPosition()
    {
        return LAST_PLAYER_POSITION;
    }

    public static Vector3 GetSavedPlayerAngles()
    {
        return LAST_PLAYER_ANGLES;
    }

    

}
