/*
 * Holds the level menu's textures and layout, which CalculateRects computes; HUD_LevelMenu calls
 * it from Start before any drawing. Sizes are scaled with Settings.scaleY and shrink together when
 * the grid would not fit below the caption strip. Paging moves menu_px by one screen width with an
 * iTween value tween that calls updateNewValue each frame and TweenMoveFinished at the end, and
 * isTweening ignores page requests while a slide runs. menu_px and activePage are static, so they
 * keep their values across scene loads.
 */
using UnityEngine;
using System.Collections;

public class HUD_LevelMenu_Settings : HUD_Label {

	public Texture2D homeTexture;
	protected Rect homeRect;

	public Texture2D captionTexture;
	protected Rect captionRect;
	
	public Texture2D star0Texture;
	public Texture2D star1Texture;
	public Texture2D star2Texture;
	public Texture2D star3Texture;
	
	protected Rect star0TextureRect;
	protected Rect star1TextureRect;
	protected Rect star2TextureRect;
	protected Rect star3TextureRect;
	
	public Texture2D leftArrowTexture;
	public Texture2D rightArrowTexture;
	
	protected Rect leftArrowRect;
	protected Rect rightArrowRect;
	
	protected Rect leftArrowButtonRect;
	protected Rect rightArrowButtonRect;

	public Texture2D backgroundTexture;
	protected Texture2D backTexture;
	protected Rect backgroundTextureRect;

	public Texture2D blockTexture;
	protected Rect blockTextureRect;
	
	/// <summary>
	/// 69.69 marks the grid as not yet positioned; CalculateRects centres the grid only while
	/// menu_px still holds it.
	/// </summary>
	protected static float menu_px = 69.69f;
	protected float menu_py = 0;
	public Rect starsLabelRect;
	
	public int nomCols = 6;
	public int nomRows = 3;
	
	protected int selectedLevelId;
	protected int starsCount;
	
	public bool visible = true;
	protected int maxStars = 54;
	protected Texture2D menuTexture;
	public Rect menuTextureRect;
	
	public Rect titleRect;
	protected string title = "Select Level";
	
	
	protected float levelsPerPage;
	protected float buttonWidth = 0;
	protected float buttonHeight = 0;
	protected float horizontalMargin = 0;
	protected float verticalMargin = 0;
	
	protected float buttonScale = 1;
	
	protected static int activePage = 0;
	protected int pageCount = 0;
	
	protected int levelsCount = 0;
	
	private bool isTweening = false;

	protected void CalculateRects()
	{
		levelsPerPage = nomCols*nomRows;
		levelsCount = 36;
		// With the default 6 columns and 3 rows, 18 levels fit on a page and CeilToInt(36 / 18)
		// gives 2 pages; a partial last page still counts as a page.
		pageCount = Mathf.CeilToInt(levelsCount/levelsPerPage);
		
		
		float menu_given_y = 200;
		horizontalMargin = Settings.scaleY(35);
		verticalMargin = Settings.scaleY(35);
		buttonWidth = Settings.scaleY(268);
		buttonHeight = Settings.scaleY(252);
		float topMenuSectionHeight = Settings.scaleY(225);
		
		// Caption
		captionRect = new Rect(Screen.width/2f-Settings.scaleY(326)/2f, topMenuSectionHeight/2-Settings.scaleY(70)/2, Settings.scaleY(326), Settings.scaleY(70));
		
		// Home
		homeRect = new Rect(topMenuSectionHeight/2-Settings.scaleY(140)/2, topMenuSectionHeight/2-Settings.scaleY(140)/2, Settings.scaleY(140), Settings.scaleY(140));

		float bottomMenuSpace = 0;
		
		//Calculate height
		menu_given_y = topMenuSectionHeight;
		float menuHeight = (buttonHeight*nomRows+verticalMargin*(nomRows-1));
		float freeHeight = (Screen.height-topMenuSectionHeight-bottomMenuSpace);
		// When the grid is taller than the space below the top strip, buttons and margins shrink
		// by the same ratio so the rows fit exactly.
		if( menuHeight > freeHeight)
		{
			Debug.Log("menuHeight "+menuHeight);
			Debug.Log("menuHeight2 "+freeHeight);
			float height_ratio = freeHeight/menuHeight;
			
			buttonWidth*=height_ratio;
			buttonHeight*=height_ratio;
			
			horizontalMargin*=height_ratio;
			verticalMargin*=height_ratio;
		}
		
		// Setup scale for words
		buttonScale = 56f*(buttonHeight/252f)/56;
		
		if(menu_px==69.69f)
			menu_px = Screen.width/2f-buttonWidth*nomCols/2f-horizontalMargin*(nomCols-1)/2f;
		menu_py = menu_given_y;
		
		backgroundTextureRect.width = Screen.width;
		backgroundTextureRect.height = Screen.height;

		// Setup left/right arrows
		leftArrowRect = new Rect(verticalMargin, Screen.height/2f-Settings.scaleY(leftArrowTexture.height)/2, Settings.scaleY(leftArrowTexture.width), Settings.scaleY(leftArrowTexture.height));
		rightArrowRect = new Rect(Screen.width-Settings.scaleY(rightArrowTexture.width)-verticalMargin, leftArrowRect.y, Settings.scaleY(rightArrowTexture.width), Settings.scaleY(rightArrowTexture.height));

		// Setup arrows buttons
		leftArrowButtonRect = new Rect(verticalMargin-Settings.scaleY(leftArrowTexture.width)/2f, Screen.height/2f-Settings.scaleY(leftArrowTexture.height*2)/2, Settings.scaleY(leftArrowTexture.width*2), Settings.scaleY(leftArrowTexture.height*2));
		rightArrowButtonRect = new Rect(Screen.width-Settings.scaleY(rightArrowTexture.width)-verticalMargin-Settings.scaleY(leftArrowTexture.width)/2f, leftArrowButtonRect.y, Settings.scaleY(rightArrowTexture.width*2), Settings.scaleY(rightArrowTexture.height*2));
	}
	
	void Start () {
	}
	
	void Update () {
		
	}

	protected void ShowNextPage()
	{
		if(isTweening)
			return;
		
		isTweening = true;
		
		// activePage changes at once, so the arrows drawn in the next OnGUI already match the
		// target page while the slide is still running.
		activePage++;
		
		// iTween finds onupdate and oncomplete by method name on this GameObject, so renaming
		// updateNewValue or TweenMoveFinished breaks the slide.
		Hashtable data = iTween.Hash(	"from",menu_px,
		                             	"to",menu_px-Screen.width,
		                        		"time",0.5f,
		                             	"onupdate","updateNewValue",
		                             	"oncomplete","TweenMoveFinished");
		iTween.ValueTo(gameObject, data);
	}
	
	protected void ShowPreviousPage()
	{
		if(isTweening)
			return;
		
		isTweening = true;
		
		activePage--;
		
		Hashtable data = iTween.Hash(	"from",menu_px,
		                             	"to",menu_px+Screen.width,
		                             	"time",0.5f,
		                             	"onupdate","updateNewValue",
		                             	"oncomplete","TweenMoveFinished");
		iTween.ValueTo(gameObject, data);
	}
	
	void TweenMoveFinished()
	{
		isTweening = false;
	}
	
	public void updateNewValue(float newValue)
	{
		menu_px = newValue;
	}
}
