/*
 * Drives a side-scrolling runner character. Update turns gamepad buttons, axes and touch or mouse
 * drags into one-shot swipe flags. FixedUpdate reads those flags each physics step and raycasts
 * around the body to choose between running, jumping, wall bounces, ledge climbs, slides, ladders,
 * belts and rotators. It then picks an animation and clears every flag at the end of the step. The
 * static contact counters drop by one each step here, so anything that sets them has to keep
 * refreshing them. Death, from a wall hit or from DieByMine, swaps the player for a ragdoll posed
 * by CopyTransformsRecurse and destroys this object.
 */
using UnityEngine;

public class RunnerController : MonoBehaviour {
  public AudioClip landSound;
  public AudioClip boneCrush;
  public AudioClip jumpSound;
  public AudioClip flySound;
  public AudioClip bounceSound;
  public AudioClip swishSound;
  public AudioClip stepSound;
  public AudioClip stepSound2;
  public AudioClip slideSound;
  public AudioClip rollSound;
  public AudioClip doubleJumpSound;
  public AudioClip slidingSound;
	public GameObject landParticle;
	public ParticleSystem dustParticle;
	public ParticleSystem fireParticle;
  public GameObject jetpackParticle;
  public GameObject boostLeftParticle;
  public GameObject boostRightParticle;
  public GameObject diveParticle;
  /// <summary>
  /// Time before which no further step sound plays; each step sound pushes it 0.25 s ahead.
  /// </summary>
  float  stepSoundOffset;
	bool wasJumping = true;
	public GameObject spawnPoint;
	/// <summary>
	/// Zero right after touching ground. A jump increments it, and release or pre-start sets it to
	/// 100. The extra downward force is applied only while it is zero.
	/// </summary>
	int jumpTime;
	/// <summary>
	/// Time until which a wall contact at body height counts as a bounce instead of a fatal hit. A
	/// tap near a wall sets it 0.5 s ahead, and a bounce resets it to 0.
	/// </summary>
	public float bounceTime;
	/// <summary>
	/// Set by touching Block, Rotated or slide ground. Ground jumps (except on Stairs), turns,
	/// rolls and boosts need it. It is cleared by a jump or by releasing the press.
	/// </summary>
	bool isStartJumping;
	public GameObject  animatedObject;
	public bool isDead;
	/// <summary>
	/// Number of physics steps the mouse button has been held, reset to 0 on any step it is up.
	/// Most actions need it below 15, so a press held longer stops triggering them. A rotator
	/// launch adds 4 and entering a ladder can raise it to 14.
	/// </summary>
	int touchOverburn;
	public bool isRotating = false;
	float roundRotation;
	public GameObject rotatorObject;
	/// <summary>
	/// Angle in degrees on the rotator circle, read by RandomCircle. FixedUpdate sets it to 0 when
	/// facing left and 360 when facing right as the player grabs a rotator.
	/// </summary>
	int rotateAngle;
	public GameObject ragdollPrefab;
	bool ragdollCreated;
	Vector3 explosionPosition;
	bool isExploded;
	/// <summary>
	/// Contact counters count down one per physics step in FixedUpdate, so each stays positive only
	/// while it keeps being raised. Start resets all of them except isOnRotateCounter.
	/// </summary>
	public static int isOnLadderCounter = 0;
	/// <summary>
	/// Set to 960 on every step spent on a rotator. While it stays positive, ground running speed
	/// is not applied. Ground contact or a bounce sets it back to 0.
	/// </summary>
	public static int isOnRotateCounter = 0;
	public static int isOnMovingCounter = 0;
	public static int isOnSlidingCounter = 0;
	/// <summary>
	/// A ladder holds the player only while this is true. A down swipe on a ladder clears it so the
	/// player drops. Touching ground or launching off a rotator sets it again.
	/// </summary>
	bool wasOnTheFloor;
	int  stuckCounter;
	/// <summary>
	/// Belt speed is applied only while direction equals this value; facing the other way clears
	/// isOnMovingCounter instead.
	/// </summary>
	public static Directions beltDirection;
	/// <summary>
	/// Counts physics steps after the level is finished, driving the end sequence.
	/// </summary>
	int endCounter;
	GameObject endLevelAnimation;
	public GameObject endLevelAnimationPrefab;
	bool startSoundPlayed;
	/// <summary>
	/// Set by Update when a swipe arrives while rotating. FixedUpdate consumes it either as a turn
	/// or as a launch along longSwipeDirection.
	/// </summary>
	bool longSwipeDone = false;
	Vector3 longSwipeDirection = new Vector3(0,0,0);
	/// <summary>
	/// True while a Block lies within 2.5 units ahead in the facing direction. Together with
	/// freezTimer it decides slow mode.
	/// </summary>
	bool facingWall;
	
	/// <summary>
	/// Slow mode can be on only until this time. It starts at -1 so it is off, and each wall
	/// sighting sets it freezTimerDurationWall (0.2 s) ahead.
	/// </summary>
	float freezTimer = -1;
	float freezTimerDurationWall = 0.2f;
	/// <summary>
	/// Raised by any unlatched gamepad input in Update and treated like a held touch for wall and
	/// slider bounces. FixedUpdate clears it at the end of each step.
	/// </summary>
	public bool fakeTap = true;

	/// <summary>
	/// Vertical force added each step while grounded with jumpTime 0 and something lies within 9.2
	/// units below; the default -1 pushes down.
	/// </summary>
	public float additionalGravity = -1;

	/// <summary>
	/// boostBlockedTime is a 0.5 s cooldown between ground boosts, also started by a ground turn.
	/// boostTime is a 0.2 s window that adds 0.8 to the ground speed factor.
	/// </summary>
	float boostBlockedTime;
	float boostTime;
	/// <summary>
	/// Scales the vertical part of most jump and launch velocities; Start sets it to 1.25.
	/// </summary>
	float gravityModifierForJump = 1;
	public TrailRenderer trailRenderer;

	/// <summary>
	/// One-shot input flags. Update sets them and FixedUpdate clears them after its step, so a
	/// swipe seen in one or several frames acts in exactly one physics step. Mouse release also
	/// clears these four.
	/// </summary>
	public bool swipeUp = false;		
	public bool swipeRight = false;	
	public bool swipeLeft = false;	
	public bool swipeDown = false;	

	/// <summary>
	/// Rotator variants of the swipe flags, set only while isRotating and cleared at the end of
	/// each FixedUpdate.
	/// </summary>
	public bool swipeUpRotator = false;		
	public bool swipeRightRotator = false;	
	public bool swipeLeftRotator = false;	
	public bool swipeDownRotator = false;

	/// <summary>
	/// Each airtime allows one air jump and one air dash per side. Ground contact, rotators,
	/// ladders and bounces reset them. Wall walking sets both boost flags to block dashes.
	/// </summary>
	public bool doubleJumped =false;
	public bool boostedLeft = false;
	public bool boostedRight = false;

	/// <summary>
	/// Its height drops to 1 while the "land" (roll) animation plays and returns to 1.668564
	/// otherwise.
	/// </summary>
	CapsuleCollider capsule;

	public enum Directions {
	  Right = 0,
	  Left = 1
	};
	public Directions direction;

	public bool isSurvival;

	/// <summary>
	/// Time stamps: each effect lasts while the stamp is later than Time.time. Floating lifts the
	/// player and damps horizontal speed. Wall walking lifts more slowly and blocks air dashes.
	/// </summary>
	public float isFloatingTime = 0; 
	public float isWallWalkingTime =0;  

	bool spawnedLandDust;

	/// <summary>
	/// Drag origin in screen pixels. alreadySwiped lets a drag yield one swipe until release,
	/// onceDown marks that the press start was recorded, and released hands the mouse-up event to
	/// FixedUpdate.
	/// </summary>
	float startMouseY;
	float startMouseX;
	bool alreadySwiped;
	bool onceDown;
	bool released;


	/// <summary>
	/// Latch that stops axes and buttons from setting swipe flags again. Update clears it only once
	/// both axes read exactly 0; bounces, ladder and rotator actions set it.
	/// </summary>
	bool keyAlreadyDown;

	float nextSlideSoundTime;
	/// <summary>
	/// ableToVerticalSlideRepos skips the slide-surface snap for 0.2 s after a jump so the jump is
	/// not pulled back down. rollOffset is a 0.2 s roll cooldown.
	/// </summary>
	float ableToVerticalSlideRepos;
	float rollOffset;
	/// <summary>
	/// Set by a right-wall bounce. At the start of the next physics step it lifts vertical speed to
	/// at least 18 and is then cleared.
	/// </summary>
	bool justbounced;

	void Start () {
	  trailRenderer.enabled = false;
	  // Physics.gravity is global, so this -33 applies to every rigidbody in the scene, not just
	  // the player.
	  Physics.gravity = new Vector3(0, -33, 0);
	  gravityModifierForJump = 1.25f;
	  GameController.isPaused = false; 
	  isOnLadderCounter = 0;
	  isOnMovingCounter = 0;
	  isOnSlidingCounter = 0;
	  capsule = GetComponent(typeof(CapsuleCollider)) as CapsuleCollider;
	  // Mouse origin starts at the current pointer so the first drag measures from here.
	  fireParticle.enableEmission = false;

	  alreadySwiped = false;

	  startMouseX = Moga_Input.mousePosition.x;
	  startMouseY = Moga_Input.mousePosition.y;

	}

	/// <summary>
	/// Returns the point at rotateAngle degrees on a circle around center, with z forced to 0 to
	/// stay in the play plane. As a side effect, an angle below 0 turns the player left and one
	/// above 360 turns it right, each with a swish sound. Example: center (0,0), radius 2, angle 90
	/// gives x = 2·sin 90° = 2, y = 2·cos 90° = 0, the point right of the center.
	/// </summary>
	Vector3 RandomCircle (Vector3 center, float radius) {
	  if (rotateAngle < 0) {
		GameController.PlaySound(swishSound);
		direction = Directions.Left; 
	  }
	  if (rotateAngle > 360) {
		GameController.PlaySound(swishSound);
		direction =Directions.Right; 
	  }
	  Vector3 pos;
	  // Angles run clockwise from straight above the center. At the start angles 0° and 360° the
	  // point lies straight above the center.
	  pos.x = center.x + radius * Mathf.Sin(rotateAngle * Mathf.Deg2Rad);
	  pos.y = center.y + radius * Mathf.Cos(rotateAngle * Mathf.Deg2Rad);
	  pos.z = 0;
	  return pos;
	}

	void Update() {
	  // Scaling the horizontal threshold by the aspect ratio makes both thresholds the same
	  // physical distance. At 1920x1080: 0.04/1.778 = 0.0225 of the width = 43.2 px, the same as
	  // 0.04 of 1080.
	  float aspectRatio = (float)Screen.width / (float)Screen.height;
	  float tolerance = 0.04f;
	  float toleranceWidth = tolerance / aspectRatio;

	  // Each direction accepts two joystick buttons; GetKeyDown is true only in the frame the
	  // button goes down.
	  bool up  = Moga_Input.GetKeyDown(KeyCode.JoystickButton0)  || Moga_Input.GetKeyDown(KeyCode.JoystickButton12);
	  bool down  = Moga_Input.GetKeyDown(KeyCode.JoystickButton1) || Moga_Input.GetKeyDown(KeyCode.JoystickButton13);
	  bool left  = Moga_Input.GetKeyDown(KeyCode.JoystickButton4)  || Moga_Input.GetKeyDown(KeyCode.JoystickButton14);
	  bool right  = Moga_Input.GetKeyDown(KeyCode.JoystickButton5) || Moga_Input.GetKeyDown(KeyCode.JoystickButton15);

	  // Any gamepad input while unlatched counts as a tap for FixedUpdate's wall and slider
	  // bounces.
	  if (keyAlreadyDown ==false) {
	    if (Moga_Input.GetAxisRaw("Vertical") < 0 || Moga_Input.GetAxisRaw("Vertical") > 0 || Moga_Input.GetAxisRaw("Horizontal") > 0 || Moga_Input.GetAxisRaw("Horizontal") < 0 || up || down || left|| right  ) {
		fakeTap = true;
	    }
	  }
	  // The latch drops only when both axes are exactly zero; buttons alone neither set nor hold
	  // it here.
	  if  (Moga_Input.GetAxisRaw("Vertical") == 0 && Moga_Input.GetAxisRaw("Horizontal") == 0) {
	    keyAlreadyDown = false;
	  }


	  // Off a rotator, buttons and axes each raise their flag unless latched or already set.
	  if (isRotating == false) {
	    if (swipeLeft == false &&  keyAlreadyDown== false &&  left) {
		swipeLeft = true;
	    }
	    if (swipeRight == false && keyAlreadyDown== false && right) {
		swipeRight = true;
	    }
	    if (swipeUp == false && keyAlreadyDown== false && up) {
		swipeUp = true;
	    }
	    if (swipeDown == false && keyAlreadyDown== false && down) {
		swipeDown = true;
	    }
	    if (swipeLeft == false && keyAlreadyDown== false && Moga_Input.GetAxisRaw("Horizontal") < 0) {
		swipeLeft = Moga_Input.GetAxisRaw("Horizontal") < 0;
	    }
	    if (swipeRight == false && keyAlreadyDown== false && Moga_Input.GetAxisRaw("Horizontal") > 0) {
		swipeRight = Moga_Input.GetAxisRaw("Horizontal") > 0;
	    }
	    if (swipeUp == false && keyAlreadyDown== false && Moga_Input.GetAxisRaw("Vertical") > 0) {
		swipeUp = Moga_Input.GetAxisRaw("Vertical") > 0;
	    }
	    if (swipeDown == false && keyAlreadyDown== false && Moga_Input.GetAxisRaw("Vertical") < 0) {
		swipeDown = Moga_Input.GetAxisRaw("Vertical") < 0;
	    }
	  }

	  // On a rotator the first match among up, down, right and left wins. Sideways launches carry
	  // a 0.2 upward part so they rise a little.
	  if (isRotating == true) {
	    if (keyAlreadyDown ==false && (Moga_Input.GetAxisRaw("Vertical") > 0 ||   up)) {
		longSwipeDone = true;
		longSwipeDirection = new Vector3(0,1,0);
		startMouseX = Moga_Input.mousePosition.x;
		startMouseY = Moga_Input.mousePosition.y;
		swipeUpRotator = true;
		alreadySwiped = true;
	    } else if (keyAlreadyDown ==false && (Moga_Input.GetAxisRaw("Vertical") < 0 || down )) {
		longSwipeDone = true;
		longSwipeDirection = new Vector3(0,-1,0);
		startMouseX = Moga_Input.mousePosition.x;
		startMouseY = Moga_Input.mousePosition.y;
		swipeDownRotator = true;
		alreadySwiped = true;
	    } else if (keyAlreadyDown ==false && (Moga_Input.GetAxisRaw("Horizontal") > 0 ||   right) ) {
		longSwipeDone = true;
		longSwipeDirection = new Vector3(1,0.2f,0);
		startMouseX = Moga_Input.mousePosition.x;
		startMouseY = Moga_Input.mousePosition.y;
		swipeRightRotator = true;
		alreadySwiped = true;
	    } else if (keyAlreadyDown ==false && (Moga_Input.GetAxisRaw("Horizontal") < 0 || left )) {
		longSwipeDone = true;
		longSwipeDirection = new Vector3(-1,0.2f,0);
		startMouseX = Moga_Input.mousePosition.x;
		startMouseY = Moga_Input.mousePosition.y;
		swipeLeftRotator = true;
		alreadySwiped = true;
	    }
	  }
	  // First frame of a press records the drag origin and re-enables swiping.
	  if (Moga_Input.GetMouseButton(0) && !onceDown) {
	    onceDown = true;
	    startMouseY = Moga_Input.mousePosition.y;
	    startMouseX = Moga_Input.mousePosition.x;
	    alreadySwiped = false;
	  }
	  // A drag counts once it moves more than tolerance of the height vertically or toleranceWidth
	  // of the width horizontally. Example at 1920x1080: 50 px up gives 0.046 > 0.04.
	  if (Moga_Input.GetMouseButton(0) && !alreadySwiped) {
	    if (isRotating == true) {
		bool ok = false; 
		if (startMouseY / Screen.height - Moga_Input.mousePosition.y / Screen.height < -tolerance) {
		  ok = true;
		} else if (startMouseY / Screen.height  - Moga_Input.mousePosition.y / Screen.height > tolerance) {
		  ok = true;
		} else if (startMouseX / Screen.width - Moga_Input.mousePosition.x / Screen.width < -toleranceWidth) { 
		  ok = true;
		} else if (startMouseX / Screen.width - Moga_Input.mousePosition.x / Screen.width > toleranceWidth) { 
		  ok = true;
		}

		if (ok == true) {
		  // Positive deltaY means the pointer moved down (screen y grows upward) and positive
		  // deltaX means it moved left. deltaX is scaled by the aspect ratio so both use height
		  // units. Example: (500,500) to (400,520) gives deltaX 0.093 and deltaY -0.019, so left
		  // wins.
		  float deltaY = startMouseY / Screen.height  - Moga_Input.mousePosition.y / Screen.height;
		  float deltaX = (startMouseX / Screen.width - Moga_Input.mousePosition.x / Screen.width) * aspectRatio;
		  // The origin moves to the current pointer and alreadySwiped blocks further swipes from
		  // this press until release.
		  alreadySwiped = true;
		  longSwipeDone = true;
		  startMouseX = Moga_Input.mousePosition.x;
		  startMouseY = Moga_Input.mousePosition.y;
		  // The larger scaled delta picks the axis and its sign picks the side.
		  if (deltaX > 0) {
		    if (deltaY > 0) {
			if (Mathf.Abs(deltaX) > Mathf.Abs(deltaY)) {
			  longSwipeDirection = new Vector3(-1,0.2f,0);
			  swipeLeftRotator = true;
			} else {
			  longSwipeDirection = new Vector3(0,-1,0);
			  swipeDownRotator = true;
			}

		    } else {
			if (Mathf.Abs(deltaX) > Mathf.Abs(deltaY)) {
			  longSwipeDirection = new Vector3(-1,0.2f,0);
			  swipeLeftRotator = true;
			} else {
			  longSwipeDirection = new Vector3(0,1,0);
			  swipeUpRotator = true;
			}

		    }
		  } else {
		    if (deltaY > 0) {
			if (Mathf.Abs(deltaX) > Mathf.Abs(deltaY)) {
			  longSwipeDirection = new Vector3(1,0.2f,0);
			  swipeRightRotator = true;
			} else {
			  longSwipeDirection = new Vector3(0,-1,0);
			  swipeDownRotator = true;
			}

		    } else {
			if (Mathf.Abs(deltaX) > Mathf.Abs(deltaY)) {
			  longSwipeDirection = new Vector3(1,0.2f,0);
			  swipeRightRotator = true;
			} else {
			  longSwipeDirection = new Vector3(0,1,0);
			  swipeUpRotator = true;
			}
		    }
		  }
		}
	    }

	    // Same drag test as on a rotator, but it sets the plain swipe flags and does not raise
	    // longSwipeDone.
	    if (isRotating == false) {
		bool ok = false; 
		if (startMouseY / Screen.height - Moga_Input.mousePosition.y / Screen.height < -tolerance) {
		  ok = true;
		} else if (startMouseY / Screen.height  - Moga_Input.mousePosition.y / Screen.height > tolerance) {
		  ok = true;
		} else if (startMouseX / Screen.width - Moga_Input.mousePosition.x / Screen.width < -toleranceWidth) { 
		  ok = true;
		} else if (startMouseX / Screen.width - Moga_Input.mousePosition.x / Screen.width > toleranceWidth) { 
		  ok = true;
		}
		if (ok == true) {
		  float deltaY = startMouseY / Screen.height  - Moga_Input.mousePosition.y / Screen.height;
		  float deltaX = (startMouseX / Screen.width - Moga_Input.mousePosition.x / Screen.width) * aspectRatio;
		  alreadySwiped = true;
		  startMouseX = Moga_Input.mousePosition.x;
		  startMouseY = Moga_Input.mousePosition.y;
		  if (deltaX > 0) {
		    if (deltaY > 0) {
			if (Mathf.Abs(deltaX) > Mathf.Abs(deltaY)) {
			  swipeLeft = true;
			} else {
			  swipeDown = true;
			}

		    } else {
			if (Mathf.Abs(deltaX) > Mathf.Abs(deltaY)) {
			  swipeLeft = true;
			} else {
			  swipeUp = true;
			}

		    }
		  } else {
		    if (deltaY > 0) {
			if (Mathf.Abs(deltaX) > Mathf.Abs(deltaY)) {
			  swipeRight = true;
			} else {
			  swipeDown = true;
			}

		    } else {
			if (Mathf.Abs(deltaX) > Mathf.Abs(deltaY)) {
			  swipeRight = true;
			} else {
			  swipeUp = true;
			}
		    }
		  }
		}
	    }

	  } else {
	    // Without an active drag the origin follows the pointer, so a later press measures from
	    // where it begins.
	    startMouseX = Moga_Input.mousePosition.x;
	    startMouseY = Moga_Input.mousePosition.y;
	  }
	  // Release clears the plain swipe flags but not the rotator ones; released is consumed by
	  // FixedUpdate.
	  if (Moga_Input.GetMouseButtonUp(0)) {
	    onceDown = false;
	    released = true;
	    alreadySwiped = false;
	    swipeLeft = false;
	    swipeUp = false;
	    swipeRight = false;
	    swipeDown = false;
	    startMouseY = Moga_Input.mousePosition.y;
	    startMouseX = Moga_Input.mousePosition.x;
	  }
	}

	/// <summary>
	/// Both handlers only pause while a game is running. They also suppress the chained music
	/// when the app goes away (paused or out of focus).
	/// </summary>
	void  OnApplicationPause(bool paused) {
	  // Suppression is set only when pausing; resuming does not clear it here.
	  if (paused && ChainMusic.instance != null) {
	    ChainMusic.instance.suppress = true;
	  }
	  if (GameController.gameState == GameController.GameState.Game) {
	    GameController.isPaused = true; 
	  }
	}
	void  OnApplicationFocus(bool focused) {
	  if (!focused && ChainMusic.instance != null) {
	    ChainMusic.instance.suppress = true;
	  }
	  if (GameController.gameState == GameController.GameState.Game) {
	    GameController.isPaused = true; 
	  }
	}

	/// <summary>
	/// Runs once per physics step and consumes the input flags set by Update; the order of its
	/// blocks decides which action wins when several apply.
	/// </summary>
	void FixedUpdate () {
	  if (justbounced == true) {
	    if (rigidbody.velocity.y < 18)
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, 18, rigidbody.velocity.z);
	  }
	  justbounced = false;
	  // The roll animation "land" shrinks the capsule so the player fits under low obstacles.
	  if (animatedObject.animation.IsPlaying("land")) {
	    capsule.height = 1; 
	  } else {
	    capsule.height = 1.668564f; 
	  }
	  // Counters decay by one per step, so a surface that stops refreshing them releases the
	  // player within a few steps.
	  if (isOnLadderCounter > 0) {
	    isOnLadderCounter--;
	  }
	  if (isOnMovingCounter > 0) {
	    isOnMovingCounter--;
	  }
	  if (isOnRotateCounter > 0) {
	    isOnRotateCounter--;
	  }
	  if (isOnSlidingCounter > 0) {
	    isOnSlidingCounter--;
	  }


	  // A normal start holds the player at the spawn point without gravity and clears checkpoint
	  // state. A fast restart keeps the position and shows the standing pose.
	  if (GameController.isFastRestarted == false) {
	    if (GameController.preStart == true) {
		Checkpoint.lastCheckpointId = Vector3.zero;
		Checkpoint.lastCheckpointAluminium.Clear();
		Checkpoint.lastTime = 0f;
		Checkpoint.lastCheckpointDirection = Directions.Right;
		dustParticle.enableEmission = false;
		animatedObject.animation.Play("rotate");
		transform.position = spawnPoint.transform.position;
		rigidbody.useGravity = false;

		isStartJumping = false;
		jumpTime = 100;
	    } else {
		if (startSoundPlayed == false) {
		  startSoundPlayed = true;
		  GameController.PlaySound(flySound);

		}
	    }
	  } else {
	    if (GameController.preStart == true) {
		trailRenderer.enabled = false;
		if (direction == Directions.Right) {
		  animatedObject.transform.eulerAngles = new Vector3(roundRotation, 90, 0);
		}
		if (direction == Directions.Left) {
		  animatedObject.transform.eulerAngles = new Vector3(-roundRotation, -90, 0);
		}
		dustParticle.enableEmission = false;
		animatedObject.animation.Play("standing");
		isStartJumping = false;
		jumpTime = 100;
	    }
	  }
	  // Once pre-start ends, the trail turns on and the fast-restart flag is cleared, so the
	  // fast-restart branch applies only to the pre-start phase right after a restart.
	  if  (GameController.preStart == false) {
	    if (trailRenderer.enabled == false) {
		trailRenderer.enabled = true; 
	    }
	    GameController.isFastRestarted = false;
	  }
	  if (GameController.levelFinished == true) {
	    dustParticle.enableEmission = false;
	    endCounter++;
	    // Horizontal and depth speed are zeroed every step, so the player stops where it finished.
	    rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, 0);
	    // endCounter counts physics steps: "give" plays on steps 21–59, "standing" on 1–20 and
	    // 60–70, and the fly-away starts after 70 (1.4 s at Unity's default 0.02 s step).
	    if (endCounter > 20 && endCounter < 60) {
		animatedObject.animation.Play("give");
	    } else if (endCounter > 70) {
		// The collider is disabled so nothing touches the player during the fly-away.
		rigidbody.useGravity = false;
		collider.enabled = false;
		// The first step past 70 spawns the end animation and keeps its animated child. Later
		// steps move the player to that child's position.
		if (endLevelAnimation == null) { 
		  GameController.PlaySound(jumpSound);
		  GameController.PlaySound(flySound);
		  GameObject tempObject = Instantiate(endLevelAnimationPrefab, transform.position, transform.rotation) as GameObject;
		  endLevelAnimation = tempObject.GetComponentInChildren<Animation>().gameObject;

		} else { 
		  transform.position = endLevelAnimation.transform.position;
		  animatedObject.transform.eulerAngles = new Vector3(0, 180, 0);
		}
		animatedObject.animation.Play("fly");
	    } else {
		animatedObject.animation.Play("standing");
	    }
	  } else {

	    // Rays follow the player's rotation. Down 1.3 means grounded and down 9.2 means near
	    // ground. Sideways 2.5 sees a wall ahead. The short rays 0.3 below centre (0.5 long) and
	    // 1.3 above (0.6 long) test body contact and whether the wall continues above the head.
	    if (GameController.preStart == false) {
		Vector3 dirLower = transform.TransformDirection(Vector3.down);
		RaycastHit hit;
		RaycastHit hit2;
		bool hit1Lower = Physics.Raycast(transform.position, dirLower, out hit, 1.3f);
		bool hit2Lower = Physics.Raycast(transform.position, dirLower, out hit2, 9.2f);

		Vector3 dirRight = transform.TransformDirection(Vector3.right);
		RaycastHit hitFrontRight;
		bool hitFrontRightBool = Physics.Raycast(transform.position, dirRight, out hitFrontRight, 2.5f);

		Vector3 dirLeft = transform.TransformDirection(Vector3.left);
		RaycastHit hitFrontLeft;	
		bool hitFrontLeftBool = Physics.Raycast(transform.position, dirLeft, out hitFrontLeft, 2.5f);
		RaycastHit hitFrontRightV;
		bool hitFrontRightVBool = Physics.Raycast(transform.position - 0.3f * new Vector3(0,1,0), dirRight, out hitFrontRightV, 0.5f);

		RaycastHit hitFrontRightV2;
		bool hitFrontRightV2Bool = Physics.Raycast(transform.position + 1.3f * new Vector3(0,1,0), dirRight, out hitFrontRightV2, 0.6f);

		RaycastHit hitFrontLeftV;
		bool hitFrontLeftVBool = Physics.Raycast(transform.position - 0.3f * new Vector3(0,1,0), dirLeft, out hitFrontLeftV, 0.5f);

		RaycastHit hitFrontLeftV2;
		bool hitFrontLeftV2Bool = Physics.Raycast(transform.position + 1.3f * new Vector3(0,1,0), dirLeft, out hitFrontLeftV2, 0.6f);

		bool horizontalSlide = false;

		// Wall walking adds 15·1.25 = 18.75 units/s² of lift while rising slower than 4.2, unless
		// standing on a Block, and zeroes depth speed.
		if (isWallWalkingTime > Time.time) {
		  doubleJumped = false;
		  boostedLeft = true;
		  boostedRight = true;
		  if (!hit1Lower || hit.collider.tag != "Block") {
		    float velY = rigidbody.velocity.y;
		    if (rigidbody.velocity.y < 4.2f) {
			velY += gravityModifierForJump * 15 * Time.deltaTime;
		    }
		    rigidbody.velocity = new Vector3(rigidbody.velocity.x, velY, 0);
		  }
		}

		// Floating lifts at 35·1.25 units/s² and removes 5·Time.deltaTime of horizontal speed each
		// step: with a 0.02 s step that is 10% per step.
		if (isFloatingTime > Time.time) {
		  if (!hit1Lower || hit.collider.tag != "Block") {
		    float velY = rigidbody.velocity.y;
		    if (rigidbody.velocity.y < 4.2f) {
			velY += gravityModifierForJump * 35 * Time.deltaTime;
		    }

		    rigidbody.velocity = new Vector3(rigidbody.velocity.x - 5f * Time.deltaTime * rigidbody.velocity.x, velY, 0);
		  }
		}
		if (hit1Lower || isWallWalkingTime > Time.time) { 
		  dustParticle.enableEmission = true;
		}
		  
		// Land dust and sound fire once per ground contact, because spawnedLandDust is cleared
		// only while airborne.
		if (hit1Lower) {
		  if (spawnedLandDust == false && hit.collider.tag == "Block") {
		    GameController.PlaySound(landSound);
		    GameObject land = Instantiate(landParticle) as GameObject;
		    land.transform.position = transform.position + new Vector3(0, -1, 0);
		    spawnedLandDust = true;
		  }
		  if (hit.collider.tag == "horizontalSlide") {
		    horizontalSlide = true;
		    fireParticle.enableEmission = true;
		  } else {
		    fireParticle.enableEmission = false;
		  }
		} else if (!hit1Lower && isWallWalkingTime < Time.time) {
		  dustParticle.enableEmission = false; 
		  fireParticle.enableEmission = false;  
		}	
		if (!hit1Lower) {
		  spawnedLandDust = false; 
		}
		float multiplier = 1;
		if (direction == Directions.Left) {
		  multiplier = -1;
		}
		if (rotatorObject == null) {
		  isRotating = false; 
		}

		// Ground speed factor: 1.1 normally, 1.2 on a slide surface, plus 0.8 during a boost.
		// Example: 13·1.1 = 14.3, boosted 13·1.9 = 24.7.
		float forceGround = 1.1f;
		if (isSurvival == true) {
		  forceGround = 1.1f;
		}
		if (horizontalSlide == true) {
		  forceGround = 1.2f;
		}
		if (boostTime > Time.time) {
		  forceGround += 0.8f; 
		}
		// Right-side body contact cases, first match wins. With a bounce armed and not floating,
		// launch left at (-15, 18.75). Standing on a Block, only turn. With the upper ray clear,
		// climb the edge. A Block with no bounce armed kills the player.
		if (hitFrontRightVBool) {
		  if (isFloatingTime < Time.time && hitFrontRightV.collider.tag == "Block" && bounceTime > Time.time && direction == Directions.Right) {
		    if (direction == Directions.Right) {
			GameController.PlaySound(bounceSound);
		    }
		    animatedObject.animation.Play("Running");
		    jumpTime = 0;
		    direction = Directions.Left; 
		    rotatorObject=null;
		    bounceTime= 0;
		    rigidbody.velocity = new Vector3(-15, 15 * gravityModifierForJump, 0);
		    isOnRotateCounter = 0;
		    swipeUp = false;
		    // The swipe flags, alreadySwiped and keyAlreadyDown are all reset so the press that
		    // armed the bounce cannot also act in the air.
		    alreadySwiped = true;
		    Instantiate(jetpackParticle, dustParticle.transform.position, dustParticle.transform.rotation);
		    doubleJumped = false;
		    boostedLeft = false;
		    boostedRight = false;
		    swipeRight = false;
		    swipeLeft = false;
		    justbounced = true;
		    keyAlreadyDown = true;

		  } else if (hit1Lower == true && hit.collider.tag == "Block" && hitFrontRightV.collider.tag == "Block") {
		    direction = Directions.Left; 
		  } else if (!hitFrontRightV2Bool && hitFrontRightVBool && hitFrontRightV.collider.tag == "Block" && direction == Directions.Right) {
		    rigidbody.velocity = new Vector3(3, 12 * gravityModifierForJump, 0);
		    animatedObject.animation.Play("climbEdge");
		  } else if (hitFrontRightV.collider.tag == "Block" && bounceTime <= Time.time && direction == Directions.Right) {
		    isDead = true;
		    Instantiate(jetpackParticle, dustParticle.transform.position, dustParticle.transform.rotation);	
		  }
		}	
		// Mirror of the right-side contact cases; the fatal case also requires the upper ray to
		// hit.
		if (hitFrontLeftVBool) {	
		  if (isFloatingTime < Time.time && hitFrontLeftV.collider.tag == "Block" && bounceTime > Time.time && direction == Directions.Left) {
		    if (direction == Directions.Left) {
			GameController.PlaySound(bounceSound);
		    }
		    jumpTime = 0;
		    animatedObject.animation.Play("Running");
		    rotatorObject=null;
		    direction = Directions.Right; 
		    bounceTime= 0;
		    Instantiate(jetpackParticle, dustParticle.transform.position, dustParticle.transform.rotation);
		    rigidbody.velocity = new Vector3(15, 15 * gravityModifierForJump, 0);
		    isOnRotateCounter = 0;
		    swipeUp = false;
		    swipeRight = false;
		    swipeLeft = false;
		    alreadySwiped = true;
		    doubleJumped = false;
		    boostedLeft = false;
		    boostedRight = false;
		    keyAlreadyDown = true;
		  } else if (hit1Lower == true && hit.collider.tag == "Block" && hitFrontLeftV.collider.tag == "Block") {
		    direction = Directions.Right; 
		  } else if (!hitFrontLeftV2Bool && hitFrontLeftVBool && hitFrontLeftV.collider.tag == "Block" && direction == Directions.Left) {
		    rigidbody.velocity = new Vector3(-3, 12 * gravityModifierForJump, 0);
		    animatedObject.animation.Play("climbEdge");
		  } else if (hitFrontLeftV.collider.tag == "Block" && bounceTime <= Time.time && direction == Directions.Left && hitFrontLeftV2Bool) {
		    isDead = true;
		    Instantiate(jetpackParticle, dustParticle.transform.position, dustParticle.transform.rotation);	
		  }
		}	
		// A Block 2.5 units ahead arms a 0.2 s slow-mode window, except while floating or already
		// slowed; facingWall drops when no wall is ahead.
		if (isDead == false && hitFrontRightBool == true && direction == Directions.Right) {
		  if (hitFrontRight.collider != null) {
		    if (isFloatingTime < Time.time && hitFrontRight.collider.tag == "Block" && GameController.isSlowMode == false) {
			freezTimer =  Time.time + freezTimerDurationWall;
			facingWall = true;
		    }
		  } 
		} else if (isDead == false && hitFrontLeftBool == true && direction == Directions.Left) {
		  if (hitFrontLeft.collider != null) {
		    if (isFloatingTime < Time.time && hitFrontLeft.collider.tag == "Block" && GameController.isSlowMode == false) {
			freezTimer = Time.time + freezTimerDurationWall;
			facingWall = true;
		    }
		  } 
		} else {
		  facingWall = false;
		}	
		// A tap while a Block is ahead arms bounceTime for 0.5 s. Contact within that window
		// bounces off instead of killing. Held presses count only for their first 14 steps.
		if (isDead == false && hitFrontRightBool == true) {	
		  if ((Moga_Input.GetMouseButton(0) || fakeTap ) ) {
		    if (touchOverburn < 15 && direction == Directions.Right) {
			if (hitFrontRight.collider != null) {
			  if (hitFrontRight.collider.tag == "Block") {
			    bounceTime = Time.time + 0.5f;
			    swipeUp = false;
			    swipeRight = false;
			    swipeLeft = false;
			    alreadySwiped = true;
			  }
			}
		    } 
		  }
		}
		if (isDead == false && hitFrontLeftBool == true) {	
		  if ((Moga_Input.GetMouseButton(0) || fakeTap )) {
		    if (touchOverburn < 15 && direction == Directions.Left) {
			if (hitFrontLeft.collider != null) {
			  if (hitFrontLeft.collider.tag == "Block") {
			    bounceTime = Time.time + 0.5f;
			    swipeUp = false;
			    swipeRight = false;
			    swipeLeft = false;
			    alreadySwiped = true;
			  }
			}
		    } 
		  }
		}
		// On a slider, fall speed is capped at -10 and motion into the wall is stopped. A tap next
		// to a Slider-tagged wall jumps off at (±15, 15), without the jump modifier.
		if (isDead == false && isOnSlidingCounter > 0) {
		  float velY = rigidbody.velocity.y;
		  if (velY < -10) {
		    velY = -10;
		  }
		  if (hitFrontLeftBool == true && direction == Directions.Left) {
		    rigidbody.velocity = new Vector3(rigidbody.velocity.x, velY, 0);
		  }
		  if (hitFrontRightBool == true && direction == Directions.Right) {
		    rigidbody.velocity = new Vector3(rigidbody.velocity.x, velY, 0);
		  }
		  if (hitFrontLeftBool == true) {
		    if (rigidbody.velocity.x < 0 && direction == Directions.Left) {
			rigidbody.velocity = new Vector3(0, velY, 0);
		    }
		  }
		  if (hitFrontRightBool == true) {
		    if (rigidbody.velocity.x > 0 && direction == Directions.Right) {
			rigidbody.velocity = new Vector3(0, velY, 0);
		    }
		  }
		  if (hitFrontLeftBool == true) {
		    if (Moga_Input.GetMouseButton(0) || fakeTap ) {
			if (touchOverburn < 15 && hitFrontLeft.collider != null && hitFrontLeft.collider.tag == "Slider") {
			  if (direction == Directions.Left) {
			    GameController.PlaySound(bounceSound);
			  }
			  jumpTime = 0;
			  animatedObject.animation.Play("bouncejump");
			  rotatorObject=null;
			  direction = Directions.Right; 

			  doubleJumped = false;
			  boostedLeft = false;
			  boostedRight = false;
			  rigidbody.velocity = new Vector3(15, 15, 0);
			  isOnRotateCounter = 0;
			  swipeUp = false;
			  swipeRight = false;
			  swipeLeft = false;
			  alreadySwiped = true;
			}
		    } 
		  }
		  if (hitFrontRightBool == true) {
		    if (Moga_Input.GetMouseButton(0) || fakeTap ) {
			if (touchOverburn < 15 && hitFrontRight.collider != null && hitFrontRight.collider.tag == "Slider") {
			  if (direction == Directions.Right) {
			    GameController.PlaySound(bounceSound);
			  }
			  animatedObject.animation.Play("bouncejump");
			  jumpTime = 0;
			  direction = Directions.Left; 
			  rotatorObject = null;
			  rigidbody.velocity = new Vector3(-15, 15, 0);
			  isOnRotateCounter = 0;
			  doubleJumped = false;
			  boostedLeft = false;
			  boostedRight = false;
			  swipeUp = false;
			  swipeRight = false;
			  swipeLeft = false;
			  alreadySwiped = true;
			}
		    } 
		  }
		}
		// touchOverburn counts held steps and resets as soon as the button is up.
		if (Moga_Input.GetMouseButton(0) ) {
		  touchOverburn++;
		}
		if (!Moga_Input.GetMouseButton(0) ) {
		  touchOverburn = 0;
		}
		// Touching Block, Rotated or slide ground arms jumping and drops any rotator reference.
		if (hit1Lower == true && isStartJumping == false) {
		  if (hit.collider.tag == "Block" || hit.collider.tag == "Rotated" || horizontalSlide == true) {
		    jumpTime = 0;
		    isStartJumping = true;
		    wasOnTheFloor = true;
		    rotatorObject = null;
		  }
		}
		// On the first rotator step, while gravity is still on, the start angle is picked from the
		// facing. Gravity and velocity are then held at zero and the position is eased toward the
		// circle point.
		if (isRotating == true && rotatorObject != null ) {
		  if (rigidbody.useGravity == true) {
		    if (direction == Directions.Left) {
			rotateAngle = 0;
		    }
		    if (direction == Directions.Right) {
			rotateAngle = 360;
		    }
		  }
		  doubleJumped = false;
		  boostedLeft = false;
		  boostedRight = false;
		  isOnRotateCounter = 960;
		  rigidbody.useGravity = false;
		  rigidbody.velocity = new Vector3(0,0,0);

		  float radius = 1.75f; 
		  // The radius grows with the height gap. Example: a rotator 3.5 units above the player
		  // gives 1.75 + 3.5/3.5 = 2.75.
		  float extraRadius =  (rotatorObject.transform.position.y -  transform.position.y)/3.5f;
		  radius += extraRadius;
		  Vector3 smoothVelocity = new Vector3(0.3f, 0.3f, 0.3f);
		  // smoothVelocity restarts at (0.3, 0.3, 0.3) on every step, so SmoothDamp keeps no velocity from
		  // step to step.
		  transform.position = Vector3.SmoothDamp(transform.position, RandomCircle(rotatorObject.transform.position, radius),  ref smoothVelocity, 0.06f);
		} else if (isOnLadderCounter > 0 && wasOnTheFloor == true) {
		  // On the first ladder step, while gravity is still on, a press already held 4 or more
		  // steps jumps to 14, leaving one more step before actions stop.
		  if (rigidbody.useGravity == true && touchOverburn >= 4) {
		    touchOverburn = 14; 
		  }
		  doubleJumped = false;
		  boostedLeft = false;
		  boostedRight = false;
		  rigidbody.useGravity = false;
		  rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0,0);
		  if (swipeLeft == true && isDead == false) { 
		    keyAlreadyDown = true;
		  }
		  if (swipeRight == true && isDead == false) {
		    keyAlreadyDown = true;
		  }
		  // A down swipe clears wasOnTheFloor so the ladder stops holding the player.
		  if (swipeDown == true && isDead == false) {
		    wasOnTheFloor = false;
		    alreadySwiped = true;
		  }
		} else if (isOnSlidingCounter <= 0) {
		  roundRotation = 0; 
		  rigidbody.useGravity = true;
		}
		// Horizontal speed: ladders 10, belts 14 when facing the belt direction. Facing against
		// the belt clears the belt counter and, when not rising or rolling, slows to 0.2.
		// Otherwise stairs and ground running apply, but only while no rotator or slider counter
		// is active.
		if (isDead == false && isRotating != true) {
		  if (isOnLadderCounter > 0) {
		    rigidbody.velocity = new Vector3(10 * multiplier, rigidbody.velocity.y, 0);
		  } else if (isOnMovingCounter > 0) {
		    if (direction == beltDirection) {
			rigidbody.velocity = new Vector3(14 * multiplier, rigidbody.velocity.y, 0);
		    } else {
			isOnMovingCounter = 0;
			if (rigidbody.velocity.y <=0 && !animatedObject.animation.IsPlaying("land")) {
			  rigidbody.velocity = new Vector3(0.2f * multiplier, rigidbody.velocity.y, 0);
			}
		    }
		  } else if (isOnRotateCounter <= 0 && isOnSlidingCounter <= 0) {
		    if (hit1Lower == true && hit.collider.tag == "Stairs") {
			rigidbody.velocity = new Vector3(10 * multiplier, rigidbody.velocity.y, 0);
			// On stairs the body is snapped 1.05 above the hit point so it follows the steps.
			transform.position = new Vector3(transform.position.x,  hit.point.y + 1.05f, 0);
		    } else if (hit1Lower == true) {
			rigidbody.velocity = new Vector3(13 * multiplier * forceGround, rigidbody.velocity.y, 0);
		    }
		    if (hit2Lower && jumpTime == 0) {
			rigidbody.AddForce(new Vector3(0, additionalGravity, 0));
		    }
		  } 
		}

		// Slide surfaces snap the body 0.8 above the hit, except during the 0.2 s after a jump.
		if (horizontalSlide == true && ableToVerticalSlideRepos < Time.time) {
		  transform.position = new Vector3(transform.position.x,  hit.point.y + 0.8f, 0);
		}

		if (horizontalSlide == true && nextSlideSoundTime < Time.time) {
		  GameController.PlaySound(slidingSound);					
		  nextSlideSoundTime = Time.time + 0.2f;
		} 

		// Any ground contact restores the air jump and dashes and ends the rotator counter.
		if (hit1Lower) {
		  isOnRotateCounter = 0;
		  doubleJumped = false;
		  boostedLeft = false;
		  boostedRight = false;	
		}
		// Ground jump. Going up stairs in their direction gives vertical 20 only. Against their
		// direction gives (25·m, 18.75). Otherwise (13·m, 16.25), where m is +1 facing right and
		// -1 facing left.
		if (swipeUp == true && hit1Lower == true && isDead == false && touchOverburn < 15) {
		  if (isStartJumping == true || hit.collider.tag == "Stairs") {
		    if (hit.collider.name == "Stairs left" && direction == Directions.Left || hit.collider.name == "Stairs right" && direction == Directions.Right) {
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, 20, 0);
		    } else if (hit.collider.name == "Stairs left" && direction == Directions.Right || hit.collider.name == "Stairs right" && direction == Directions.Left) {
			rigidbody.velocity = new Vector3(25 * multiplier, 15 * gravityModifierForJump, 0);
		    } else {
			rigidbody.velocity = new Vector3(13 * multiplier, 13 * gravityModifierForJump, 0);
		    }
		    ableToVerticalSlideRepos = Time.time + 0.2f;
		    if (isStartJumping == true) {
			GameController.PlaySound(jumpSound);
			GameObject jump = Instantiate(landParticle) as GameObject;
			jump.transform.position = transform.position + new Vector3(0, -0.5f, 0);

		    }
		    isStartJumping = false;
		    jumpTime ++;
		    wasJumping = true;

		    swipeUp = false;
		  }
		} else if (isOnLadderCounter <= 0 &&  doubleJumped == false && swipeUp == true && hit1Lower == false && isDead == false) {
		  if (rigidbody.velocity.y < 7) {

		    rigidbody.velocity = new Vector3(13 * multiplier, 10 * gravityModifierForJump, 0);
		    if (doubleJumped == false) {
			GameController.PlaySound(doubleJumpSound);
			animatedObject.animation.Play("Running");
			Instantiate(jetpackParticle, transform.position, transform.rotation);
		    }
		    doubleJumped = true;
		  }
		}
		// A ground turn starts the 0.5 s boost cooldown, so a swipe that turns the player does not
		// also boost in the same step. A swipe toward the current facing boosts instead.
		if (swipeLeft == true && direction == Directions.Right && hit1Lower == true && isDead == false && touchOverburn < 15) {
		  if (isStartJumping == true || hit.collider.tag == "Stairs") {
		    direction = Directions.Left;
		    boostBlockedTime = Time.time + 0.5f;
		  }
		}
		if (swipeRight == true && direction == Directions.Left && hit1Lower == true && isDead == false && touchOverburn < 15 ) {
		  if (isStartJumping == true || hit.collider.tag == "Stairs") {
		    direction = Directions.Right; 
		    boostBlockedTime = Time.time + 0.5f;
		  } 
		}
		// Roll, boost and turn on the ground all need isStartJumping, so they wait for fresh
		// ground contact after a jump.
		if (hit1Lower == true && isDead == false && touchOverburn < 15 && isStartJumping == true) {
		  if (swipeDown == true && horizontalSlide == false && rollOffset < Time.time) {

		    GameController.PlaySound(rollSound);
		    animatedObject.animation.Play("jumpDown");
		    animatedObject.animation.Play("land");
		    rollOffset = Time.time + 0.2f;
		    GameObject land = Instantiate(landParticle) as GameObject;
		    land.transform.position = transform.position + new Vector3(0, -0.5f, 0);
		  }
		  if (swipeLeft == true && boostBlockedTime < Time.time) { 
		    direction = Directions.Left; 
		    GameController.PlaySound(doubleJumpSound);
		    GameObject leftBoost = Instantiate(boostRightParticle) as GameObject;
		    leftBoost.transform.position = transform.position;
		    animatedObject.animation.Play("Running");
		    boostTime = Time.time + 0.2f;
		    boostBlockedTime = Time.time + 0.5f;
		  } else if (swipeRight == true && boostBlockedTime < Time.time) {
		    GameController.PlaySound(doubleJumpSound);
		    GameObject rightBoost = Instantiate(boostLeftParticle) as GameObject;
		    rightBoost.transform.position = transform.position;
		    animatedObject.animation.Play("Running");
		    direction = Directions.Right; 
		    boostTime = Time.time + 0.2f;
		    boostBlockedTime = Time.time + 0.5f;
		  } 
		}

		// In the air, a down swipe dives at -15 unless already falling faster than 10. A sideways
		// swipe dashes at ±17 with vertical speed zeroed, once per side per airtime. Neither
		// happens in slow mode or during a dive.
		if (hit1Lower == false && GameController.isSlowMode == false && isDead == false && touchOverburn < 15 && !animatedObject.animation.IsPlaying("jumpDown")) {
		  if (isOnLadderCounter <=0) {
		    if (swipeDown == true) {
			if (rigidbody.velocity.y > -10) {
			  GameController.PlaySound(doubleJumpSound);
			  Instantiate(diveParticle, transform.position, transform.rotation);
			  animatedObject.animation.Play("jumpDown");
			  rigidbody.velocity = new Vector3(rigidbody.velocity.x, -15, 0);
			}	
		    }
		  }
		  if (swipeLeft == true && boostedLeft == false) {
		    direction = Directions.Left; 
		    rigidbody.velocity = new Vector3(-17, 0, 0);
		    GameController.PlaySound(doubleJumpSound);
		    GameObject leftBoost = Instantiate(boostRightParticle) as GameObject;
		    leftBoost.transform.position = transform.position;
		    boostedLeft = true;
		    animatedObject.animation.Play("Running");
		  } else if (swipeRight == true && boostedRight == false) {
		    GameController.PlaySound(doubleJumpSound);
		    animatedObject.animation.Play("Running");
		    GameObject rightBoost = Instantiate(boostLeftParticle) as GameObject;
		    rightBoost.transform.position = transform.position;
		    direction = Directions.Right; 
		    rigidbody.velocity = new Vector3(17, 0, 0);
		    boostedRight = true;
		  } 
		}
		// On a rotator, a sideways swipe against the facing only turns. Any other pending swipe
		// launches when touchOverburn is below 4; otherwise it stays pending. Example: (1, 0.2,
		// 0)·17·1.25 = (21.25, 4.25, 0).
		if ((isRotating == true && swipeLeftRotator == true && longSwipeDone == true && direction == Directions.Right)) {
		  direction = Directions.Left; 
		  keyAlreadyDown = true;
		  longSwipeDone = false;
		} else if ((isRotating == true && swipeRightRotator == true &&  longSwipeDone == true && direction == Directions.Left)) {
		  direction = Directions.Right; 
		  longSwipeDone = false;
		  keyAlreadyDown = true;
		} else if (isRotating == true && longSwipeDone == true && touchOverburn < 4 && rotatorObject != null) {
		  wasOnTheFloor = true; 
		  longSwipeDone = false;
		  GameController.PlaySound(bounceSound);
		  // Adding 4 means a launch while the press is still held blocks another rotator launch
		  // until release.
		  touchOverburn += 4;
		  Vector3 tangentPoint = rotatorObject.transform.position - transform.position;
		  tangentPoint = new Vector3(tangentPoint.y, -tangentPoint.x, 0); 
		  tangentPoint.Normalize();

		  keyAlreadyDown = true;
		  rigidbody.velocity = longSwipeDirection * 17 * gravityModifierForJump; 
		  if (longSwipeDirection.x > 0) {
		    direction = Directions.Right; 
		  }
		  if (longSwipeDirection.x < 0) {
		    direction = Directions.Left; 
		  }
		  isRotating = false; 
		} 			

		// Releasing the press (seen in Update) ends the start-jump state. A jump needs
		// isStartJumping to be set again by touching ground.
		if (released) {
		  released = false;
		  isStartJumping = false; 
		  jumpTime = 100;
		}

		// The model yaws ±90 to face the run direction, pitched by roundRotation.
		if (isDead == false) {
		  if (direction == Directions.Right) {
		    animatedObject.transform.eulerAngles = new Vector3(roundRotation, 90, 0);
		  }
		  if (direction == Directions.Left) {
		    animatedObject.transform.eulerAngles = new Vector3(-roundRotation, -90, 0);
		  }
		  // Animation priority: rotating, ground, slide, slider, ladder, armed bounce, wall walk,
		  // then fly unless a climb, bounce jump or dive is still playing.
		  if (isRotating == true) {
		    animatedObject.animation.Play("rotate");
		  } else if (hit1Lower == true && isRotating == false && horizontalSlide == false) {
		    if (hit.collider.tag == "Block" || hit.collider.tag == "Rotated" ||  hit.collider.tag == "Stairs") {
			// Landing from fly or bouncejump plays jumpToRun once. Running and a step sound every
			// 0.25 s follow once it and any roll have ended.
			if (animatedObject.animation.IsPlaying("fly") || animatedObject.animation.IsPlaying("bouncejump")) {
			  animatedObject.animation.Play("jumpToRun");
			  wasJumping = false;
			} else if (!animatedObject.animation.IsPlaying("land") && !animatedObject.animation.IsPlaying("jumpToRun")) { 
			  animatedObject.animation.Play("Running");
			  if (stepSoundOffset < Time.time) {
			    GameController.PlaySound(stepSound);
			    stepSoundOffset = Time.time + 0.25f;					
			  }
			}	
		    }
		  } else if (horizontalSlide == true) {
		    animatedObject.animation.Play("slide");
		  } else if (isOnSlidingCounter > 0) {
		    animatedObject.animation.Play("bounce");
		  } else if (isOnLadderCounter > 0) {  
		    animatedObject.animation.Play("ladder");

		  } else if (bounceTime > Time.time) {  
		    animatedObject.animation.Play("bounce");
		  } else if (isWallWalkingTime > Time.time) {  
		    if (stepSoundOffset < Time.time) {
			GameController.PlaySound(stepSound2);					
			stepSoundOffset = Time.time + 0.25f;
		    }
		    if (direction == Directions.Right) {
			animatedObject.animation.Play("wallRunRight");
		    }
		    if (direction == Directions.Left) {
			animatedObject.animation.Play("wallRunLeft");
		    }

		  } else if (!animatedObject.animation.IsPlaying("climbEdge") && !animatedObject.animation.IsPlaying("bouncejump") && !animatedObject.animation.IsPlaying("jumpDown")) {
		    animatedObject.animation.Play("fly");
		  } 

		  // Falling speed is capped at 20 units per second.
		  if (rigidbody.velocity.y < -20) {
		    rigidbody.velocity = new Vector3(rigidbody.velocity.x, -20, 0);
		  }

		}
		// Runs once per death: the game state ends and a ragdoll takes the current pose. A mine
		// death blasts its bodies with force 3270 within radius 15 and gives them the player's
		// velocity. Other deaths give them 1.3 times that velocity.
		if (isDead && ragdollCreated == false) {
		  GameController.gameState = GameController.GameState.End;
		  ragdollCreated = true;
		  collider.isTrigger = true;
		  GameController.PlaySound(boneCrush);
		  GameObject player_ragdoll = Instantiate(ragdollPrefab, animatedObject.transform.position, animatedObject.transform.rotation) as GameObject;
		  CopyTransformsRecurse(animatedObject.transform, player_ragdoll.transform);

		  foreach(Rigidbody rb in player_ragdoll.GetComponentsInChildren<Rigidbody>()) {

		    if (isExploded == true) {
			rb.AddExplosionForce(3270, explosionPosition, 15);
			rb.velocity = gameObject.rigidbody.velocity;
		    } else {
			rb.velocity = gameObject.rigidbody.velocity * 1.3f;
		    }
		  }

		  // Destroy takes effect after the frame, so the camera retarget below still runs.
		  Destroy(gameObject);
		  Camera.mainCamera.GetComponent<SmoothFollowCamera2D>().target = player_ragdoll.transform.GetChild(0);
		}
	    }
	  }
	  // Slow mode is recomputed every step: on only while the wall window runs, no bounce is
	  // armed, and the player is alive, not rotating and facing a wall.
	  if (freezTimer > Time.time && bounceTime < Time.time && isDead == false && isRotating == false  && facingWall == true) {
	    GameController.isSlowMode = true;
	  }  else {
	    GameController.isSlowMode = false;
	  }
	  // All swipe flags and fakeTap are cleared here so each input acts in at most one physics
	  // step.
	  swipeUp = false;		
	  swipeRight = false;	
	  swipeLeft = false;	
	  swipeDown = false;	

	  swipeUpRotator = false;		
	  swipeRightRotator = false;	
	  swipeLeftRotator = false;	
	  swipeDownRotator = false;
	  fakeTap = false;
	}
	/// <summary>
	/// Marks a mine death; the next FixedUpdate outside pre-start and level end builds the ragdoll
	/// and applies the blast from minePosition.
	/// </summary>
	public void DieByMine(Vector3 minePosition) {
	  explosionPosition = minePosition;
	  isDead = true;
	  isExploded = true;
	}
	/// <summary>
	/// Copies world position and rotation from src onto dst, then recurses into each dst child
	/// whose name matches a direct child of src. Children without a match keep their own pose, and
	/// only dst's hierarchy is walked.
	/// </summary>
	public static void CopyTransformsRecurse (Transform src,Transform dst) {
	  dst.position = src.position;
	  dst.rotation = src.rotation;
	  foreach(Transform child in dst) {

	    // Match the transform with the same name
	    Transform curSrc = src.Find(child.name);
	    if (curSrc) CopyTransformsRecurse (curSrc,child);
	  }
	}

}
