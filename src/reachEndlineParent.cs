/*
 * Reacts to end-line and scene-end messages for the race camera rig. In a time trial, or when the
 * message marks the finish, it plays the pass-by sound and swaps the default cameras for the child
 * end-line camera. A crash instead shows the grayscale and broken overlays and raises a crash
 * message. Scene end hides the broken overlay.
 */
using UnityEngine;

[System.Serializable]
public class reachEndlineParent : MonoBehaviour {
	
	public Transform childCamera;
	public GameObject defaultCamera0;
	public GameObject defaultCamera1;
	public GameObject uicamera;
	public GrayscaleEffect gray;
	public UITexture broken;
	
	public reachEndlineParent(){
		
	}
	
	public virtual void Update () {
	}

	public virtual void Awake () {
		// uicamera must be assigned before Awake, because the grayscale effect is read from it
		// here.
		gray=uicamera.GetComponent<GrayscaleEffect>();
		Messenger.instance.Listen("ReachEndLine",this);
		Messenger.instance.Listen("GameSceneEnd",this);
	}
	
	public virtual void Start () {
	}
	
	public virtual void sendStartPlaying(){
		defaultCamera0.active=false;
		defaultCamera1.active=false;
		childCamera.active=true;
		// StartPlaying reaches the child camera by SendMessage after it has been activated.
		childCamera.SendMessage("StartPlaying");	
	}
	
	public virtual void _ReachEndLine(MessageReachEndLine msg){
		
		if(GameInfo.gametype == GameType.TimeTrial){
			// Time trials skip the message flags, so every end-line arrival starts the end shot.
			sendStartPlaying();
			SoundManager.instance.PlayPassby();
		}
		else{
			if(msg.isfinishgame==true){
				Debug.Log("_ReachEndLine ................................................. isfinishgame  ");
				SoundManager.instance.PlayPassby();
				sendStartPlaying();
			}
			else if(msg.iscrash==true){
				gray.active=true;
				broken.active=true;
				SoundManager.instance.PlayCarCrash();
				// Constructing the message is the whole send step here, as it is for
				// MessageGameSceneEnd elsewhere.
				new MessageGameVehicleCrash();
			}
		}
	}

	public virtual void _GameSceneEnd(MessageGameSceneEnd msg){
		broken.active=false;
	}
}
