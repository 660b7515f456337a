/*
 * Runs the in-game pause menu. button1 and a background tap hide it and pop GameMenu if that is
 * the current child scene, matching the push made when the menu opens. button2 sends the
 * "gamefinish" sound message and loads the Town scene. The listeners are wired in Start rather
 * than in Awake.
 */
using UnityEngine;

namespace Racing
{
	public class GameDialog : MonoBehaviour 
	{			
		public GameObject button1;
		public GameObject button2;
		public GameObject bg;

		public GameObject dialog;
		
		private void Awake () 
		{		
			
		}
		
		// Use this for initialization
		private void Start () 
		{
			UIEventListener.Get(button1).onClick = Button1Click;
			UIEventListener.Get(button2).onClick = Button2Click;
			UIEventListener.Get(bg).onClick = cancelButton;			
		}
		
		private void OnEnable () 
		{
			
		}

		private void _ShowDialog (MessageShowDialog msg1) 
		{
			dialog.active = true;
			button1.active = false;
			button2.active = false;
		}

		
		private void Button1Click (GameObject go) 
		{			
			SoundManager.instance.PlayClick();
			dialog.active = false;
			// Pops only when GameMenu is on top, so that a click in any other scene leaves the
			// stack unchanged.
			if (Global.currentScene () == Global.ChildScene.GameMenu) Global.popScene ();
		}
		
		
		private void Button2Click (GameObject go)
		{
			SoundManager.instance.PlayClick();
			print ("Button2Click..............");
			
			dialog.active = false;
			
			new MessageSound ("gamefinish");
			
			
			StartCoroutine( Global.WaitScene( 0.0f, Global.Scene.Town ) );
		}

		private void cancelButton (GameObject go)
		{
			dialog.active = false;
			if (Global.currentScene () == Global.ChildScene.GameMenu) Global.popScene ();
		}
	}//end class
}// end namespace
