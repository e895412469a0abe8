/*
 * Moves a panel between an off-screen start and an on-screen end, along x for Horizontal and along
 * y for Vertical. Left or Right selects which public coordinates apply. SlideOpen caches the
 * transform, jumps the panel to its start and sets the flags; Update then translates it each frame
 * until it crosses the target, and snaps onto it. SlideClose runs the motion back toward the
 * start, where any panel not named LeftSidePanel or RightSidePanel is destroyed. SlideOpen must
 * run before SlideClose, since it is where cachedTransform is set.
 */
using UnityEngine;

/// <summary>
/// Slides panel open (LeftRight or UpDown).
/// "SlideOpen" moves the panel to its start position and starts sliding it in.
/// </summary>
public class PanelSlider : MonoBehaviour {
	
	public enum HorizVertical {None, Vertical, Horizontal};	
	/// <summary>
	/// If either setting is None, Update matches no branch and the panel stays still even while
	/// isSliding is true.
	/// </summary>
	public HorizVertical panelSlideDirection = HorizVertical.None;
	
	public enum PanelSide {None, Left, Right};	
	public PanelSide panelSide = PanelSide.None;
	
	
	public float SlideSpeed = 0.75f;
	
	/// <summary>
	/// These start values are chosen by SlideOpen and used to place the panel before each open.
	/// </summary>
	float StartSlidingX = 0;
	float StartSlidingY = 0;
	
	float EndSlidingX = 0;
	float EndSlidingY = 0;
	
	Transform cachedTransform;
	
	bool isClosing = false;
	bool isSliding = false;
	
	/// <summary>
	/// A left horizontal panel travels 0.549 in viewport x, so at the default SlideSpeed of 0.75 an
	/// open takes about 0.73 s; the right side's 0.591 takes about 0.79 s.
	/// </summary>
	public float StartLeftXHoriz = -0.3049117f; 	// off-screen
	public float EndLeftXHoriz = 0.2444372f; 		// on-screen
	public float StartEndLeftYHoriz = 0.4216469f;
	
	/// <summary>
	/// Vertical slides run at twice SlideSpeed. The 0.927 from StartYVert to EndYVert takes about
	/// 0.62 s at 1.5 per second.
	/// </summary>
	public float StartYVert = -0.5058507f;
	public float EndYVert = 0.4216469f;
	public float StartEndLeftXVert = 0.2444372f;
	
	public float StartRightXHoriz = 1.344794f; 		// off-screen
	public float EndRightXHoriz = 0.7536546f; 		// on-screen
	public float StartEndRightYHoriz = 0.4216469f;
	
	public float StartRightYVert = -0.5058507f;
	public float EndRightYVert = 0.4216469f;
	public float StartEndRightXVert = 0.7536546f;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(isSliding) {
			if(panelSlideDirection == HorizVertical.Horizontal) {
				if(isClosing) {
					if(panelSide == PanelSide.Left) {
						// Closing tests for the crossing before moving. The frame that passes the
						// start x moves the panel past it, and the next frame snaps it back and
						// stops.
						if(cachedTransform.position.x < StartLeftXHoriz) {
							cachedTransform.position = new Vector3(StartLeftXHoriz, cachedTransform.position.y, cachedTransform.position.z);
							isSliding = false;						
							// The two named side panels survive closing and can be opened again;
							// every other panel is destroyed once it is back off-screen.
							if(transform.name != "LeftSidePanel" && transform.name != "RightSidePanel") Destroy(gameObject);
						}
						else cachedTransform.Translate(Vector3.left * SlideSpeed * Time.deltaTime);
					}
					else if(panelSide == PanelSide.Right) {
						if(cachedTransform.position.x > StartRightXHoriz) {
							cachedTransform.position = new Vector3(StartRightXHoriz, cachedTransform.position.y, cachedTransform.position.z);
							isSliding = false;
							if(transform.name != "LeftSidePanel" && transform.name != "RightSidePanel") Destroy(gameObject);
						}
						else cachedTransform.Translate(Vector3.right * SlideSpeed * Time.deltaTime);
					}
				}
				else {
					if(panelSide == PanelSide.Left) {
						// Opening works the same way against the on-screen end. The last translate
						// may overshoot by one frame's step before the snap.
						if(cachedTransform.position.x > EndLeftXHoriz) {
							cachedTransform.position = new Vector3(EndLeftXHoriz, cachedTransform.position.y, cachedTransform.position.z);
							isSliding = false;
						}
						else cachedTransform.Translate(Vector3.right * SlideSpeed * Time.deltaTime);
					}
					else if(panelSide == PanelSide.Right) {
						if(cachedTransform.position.x < EndRightXHoriz) {
							cachedTransform.position = new Vector3(EndRightXHoriz, cachedTransform.position.y, cachedTransform.position.z);
							isSliding = false;
						}
						else cachedTransform.Translate(Vector3.left * SlideSpeed * Time.deltaTime);
					}
				}
			}
			else if(panelSlideDirection == HorizVertical.Vertical) {
				if(isClosing) {
					if(panelSide == PanelSide.Left) {
						// For vertical panels, both sides close downward to StartYVert and open
						// upward to EndYVert, so the Left and Right branches behave the same.
						if(cachedTransform.position.y < StartYVert) {
							cachedTransform.position = new Vector3(cachedTransform.position.x, StartYVert, cachedTransform.position.z);
							isSliding = false;						
							if(transform.name != "LeftSidePanel" && transform.name != "RightSidePanel") Destroy(gameObject);
						}
						else cachedTransform.Translate(Vector3.down * (SlideSpeed * 2.0f) * Time.deltaTime);
					}
					else if(panelSide == PanelSide.Right) {
						if(cachedTransform.position.y < StartYVert) {
							cachedTransform.position = new Vector3(cachedTransform.position.x, StartYVert, cachedTransform.position.z);
							isSliding = false;
							if(transform.name != "LeftSidePanel" && transform.name != "RightSidePanel") Destroy(gameObject);
						}
						else cachedTransform.Translate(Vector3.down * (SlideSpeed * 2.0f) * Time.deltaTime);
					}
				}
				else {
					if(panelSide == PanelSide.Left) {
						if(cachedTransform.position.y > EndYVert) {
							cachedTransform.position = new Vector3(cachedTransform.position.x, EndYVert, cachedTransform.position.z);
							isSliding = false;
						}
						else cachedTransform.Translate(Vector3.up * (SlideSpeed * 2.0f) * Time.deltaTime);
					}
					else if(panelSide == PanelSide.Right) {
						if(cachedTransform.position.y > EndYVert) {
							cachedTransform.position = new Vector3(cachedTransform.position.x, EndYVert, cachedTransform.position.z);
							isSliding = false;
						}
						else cachedTransform.Translate(Vector3.up * (SlideSpeed * 2.0f) * Time.deltaTime);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Resets the state, so it can interrupt a close midway. Because the position is set at once,
	/// every open restarts from the off-screen start. With None for either argument, the previous
	/// start values (zero on the first call) are reused.
	/// </summary>
	public void SlideOpen(HorizVertical _horizVertical, PanelSide _panelSide) {
		cachedTransform = transform;
		isSliding = true;
		isClosing = false;
		
		panelSlideDirection = _horizVertical;
		panelSide = _panelSide;
		
		if(panelSlideDirection == HorizVertical.Horizontal) {
			if(_panelSide == PanelSide.Left) {
				StartSlidingX = StartLeftXHoriz;
				EndSlidingX = EndLeftXHoriz;
				
				StartSlidingY = StartEndLeftYHoriz;
				EndSlidingY = StartEndLeftYHoriz;
			}
			else if(_panelSide == PanelSide.Right) {
				StartSlidingX = StartRightXHoriz;
				EndSlidingX = EndRightXHoriz;
				
				StartSlidingY = StartEndRightYHoriz;
				EndSlidingY = StartEndRightYHoriz;
			}
		}
		else if(panelSlideDirection == HorizVertical.Vertical) {
			if(_panelSide == PanelSide.Left) {
				StartSlidingX = StartEndLeftXVert;
				EndSlidingX = StartEndLeftXVert;
				
				StartSlidingY = StartYVert;
				EndSlidingY = EndYVert;
			}
			else if(_panelSide == PanelSide.Right) {
				StartSlidingX = StartEndRightXVert;
				EndSlidingX = StartEndRightXVert;
				
				StartSlidingY = StartYVert;
				EndSlidingY = EndYVert;
			}
		}
		
		cachedTransform.position = new Vector3(StartSlidingX, StartSlidingY, cachedTransform.position.z);
	}
	
	/// <summary>
	/// Keeps the direction, side and transform from the last SlideOpen; only the flags change, so
	/// Update heads back toward the start values from the current position.
	/// </summary>
	public void SlideClose() {
		isClosing = true;
		isSliding = true;
	}
}
