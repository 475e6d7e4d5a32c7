/*
 * Turns pointer drags on an on-screen wheel texture into a steering angle. Update sends each frame
 * to touch or mouse handling. Both handlers add the change in the pointer's bearing around
 * wheelCenter to wheelAngle, clamp it to ±maximumAngle and let it spring back toward zero when
 * released. OnGUI draws the texture rotated by that angle, and the static GetAngle turns it into a
 * signed, scaled steering value for other scripts. Start must run first, since it places the wheel
 * rectangle and center that all hit tests and angle math use.
 */
using System;
using UnityEngine;

public class HUD_SteerWheel : MonoBehaviour
{
	private bool wheelBeingHeld = false;
	/// <summary>
	/// Rect in GUI coordinates (origin top-left), used for hit tests and drawing.
	/// </summary>
	private Rect wheelPosition;
	/// <summary>
	/// Center in screen coordinates (origin bottom-left), the frame that pointer positions use. At
	/// 1200 pixels high the scale is 1, so the rect sits at (85, 869) with size 256 and the center
	/// is at (213, 203).
	/// </summary>
	private Vector2 wheelCenter;
	/// <summary>
	/// Pointer's bearing from straight up on the previous frame, in degrees from 0 to 180; each
	/// frame adds the difference to wheelAngle.
	/// </summary>
	private float wheelTempAngle;

	public Texture2D wheelTexture;
	public float wheelAngle = 0f;
	public float maximumAngle = 500f;
	public float wheelSize = 256;
	public Vector2 deltaPivot = Vector2.zero;
	public float wheelFreeSpeed = 200f;
	public bool visible = true;
	public static HUD_SteerWheel INSTANCE;
	
	Touch androidTouch;
	/// <summary>
	/// Id of the touch steering the wheel, or -1 when none is tracked.
	/// </summary>
	int fingerId = -1;
	Touch touchFinger;
	public float steerPower = 1.2f;

	void Start(){
		INSTANCE = this;
		wheelSize *= LevelSettings.getScaleY ();
		wheelBeingHeld = false;
		wheelPosition = new Rect (10+75*LevelSettings.getScaleY(), Screen.height-wheelSize-75*LevelSettings.getScaleY(), wheelSize, wheelSize);
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle = 0;
	}

	void Update () 
	{
		if (Application.platform == RuntimePlatform.Android) {
			onAndroid ();
		} else {
			onPC();
		}
	}

	/// <summary>
	/// First releases the tracked finger if it lifted or was cancelled, then, with no finger
	/// tracked, tries to pick up a new touch and lets the wheel spring back.
	/// </summary>
	void onAndroid(){
		int c = Input.touchCount;

		for (int i = 0; i < c; i++) {
						Touch touch = Input.GetTouch (i);
						if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
								if (touch.fingerId == fingerId) {
										fingerId = -1;								
								}
						}			
		}
		if (fingerId == -1) {
						for (int i = 0; i < c; i++) {
								Touch touch = Input.GetTouch (i);
								if (touch.phase == TouchPhase.Began) {
										// Touch y is flipped so the point matches the GUI-space
										// rect.
										if (wheelPosition.Contains (new Vector2 (touch.position.x, Screen.height - touch.position.y))) {
												fingerId = touch.fingerId;
												touchFinger = touch;

												wheelTempAngle = Vector2.Angle (Vector2.up, new Vector2 (touch.position.x - wheelCenter.x, touch.position.y - wheelCenter.y));
												break;
										}
								}	
						}
			
						// This spring-back runs on every frame that begins with no finger tracked,
						// including the frame a finger is picked up. It moves at wheelFreeSpeed
						// per second, e.g. 200 × 0.016 s ≈ 3.2 degrees per frame, and snaps to
						// zero once less than one step remains so it cannot overshoot.
						if (!Mathf.Approximately (0, wheelAngle)) {
								float move = wheelFreeSpeed * Time.deltaTime;
								if (Mathf.Abs (move) > Mathf.Abs (wheelAngle)) {
										wheelAngle = 0;
										return;
								} else {
										if (wheelAngle > 0) {
												wheelAngle -= move;
										} else {
												wheelAngle += move;
										}
								}
						}			
				}
	
		if (fingerId > -1) {
			Vector2 pos = Vector2.zero;
			for (int i = 0; i < c; i++) {
				Touch touch = Input.GetTouch (i);
				if(touch.fingerId == fingerId){
					pos = touch.position;
				}
			}
			// Vector2.Angle has no sign, so the side of the center sets the direction: to the
			// right, a growing bearing means turning clockwise and lowers wheelAngle. Within 20
			// pixels of the center the bearing swings sharply, so the change is skipped but the
			// bearing is still recorded.
			float angle = Vector2.Angle(Vector2.up, pos - wheelCenter);
			if (Vector2.Distance(pos, wheelCenter) > 20) {
							if (pos.x > wheelCenter.x) {
									wheelAngle -= (angle - wheelTempAngle);
							} else {
									wheelAngle += (angle - wheelTempAngle);
							}
			}

		if (wheelAngle > maximumAngle) {
					wheelAngle = maximumAngle;	
			}
		else if (wheelAngle < -maximumAngle) {			
					wheelAngle = -maximumAngle;			
			}
		wheelTempAngle = angle;
		}
	}
	void OnGUI()
	{
		if (!visible) {
			return;		
		}
		Matrix4x4 previousMatrix = GUI.matrix;
		// Rotating by the negated angle makes a negative wheelAngle draw as a clockwise turn in
		// GUI space; restoring the saved matrix keeps later GUI drawing unrotated.
		GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
		GUI.DrawTexture(wheelPosition, wheelTexture);
		GUI.matrix = previousMatrix;
	}
	
	public static float GetAngle()
	{
		if (!INSTANCE) {
			return 0f;		
		}
		// Maps the clamped range ±maximumAngle to ±steerPower with the sign flipped, e.g.
		// wheelAngle -250 of 500 with power 1.2 gives 0.6; returns 0 when no instance exists.
		return (-INSTANCE.wheelAngle/INSTANCE.maximumAngle)*INSTANCE.steerPower;
	}

	private void onPC() 
	{
		if (wheelBeingHeld) 
		{
			Vector2 mousePos = Input.mousePosition;
			float angle = Vector2.Angle(Vector2.up, mousePos - wheelCenter);
			if (Vector2.Distance (mousePos, wheelCenter) > 20) {
					if (mousePos.x > wheelCenter.x) {
							wheelAngle -= (angle - wheelTempAngle);
					} else {
							wheelAngle += (angle - wheelTempAngle);
					}
			}

			if (wheelAngle > maximumAngle) {
				wheelAngle = maximumAngle;	
			}
			else if (wheelAngle < -maximumAngle) {			
				wheelAngle = -maximumAngle;			
			}
			wheelTempAngle = angle;
			// Release is checked after this frame's movement is applied, so the last drag still
			// counts.
			if (Input.GetMouseButtonUp(0)) {
				wheelBeingHeld = false;
			}
		}
		else 
		{
			if (Input.GetMouseButtonDown(0))
			{
				if (wheelPosition.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
				{
					wheelBeingHeld = true;
					wheelTempAngle = Vector2.Angle(Vector2.up, new Vector2(Input.mousePosition.x - wheelCenter.x, Input.mousePosition.y - wheelCenter.y));
				}
			}
			
			//Free Movement
			if (!Mathf.Approximately(0, wheelAngle))
			{
				float move = wheelFreeSpeed * Time.deltaTime;
				if (Mathf.Abs(move) > Mathf.Abs(wheelAngle))
				{
					wheelAngle = 0;
					return;
				}
				else
				{
					if (wheelAngle > 0)
					{
						wheelAngle -= move;	
					}
					else
					{
						wheelAngle += move;
					}
				}
			}
		}
	}
}
