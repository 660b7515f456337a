using UnityEngine;

	[System.Serializable]
public class SmoothFollow : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public GameObject player;
	public DaySceneVechile playerV;
	
	public bool braking=false;
	public float brakeDamping;
	public float brakeNear;
	public float brakeFar;
	
	// Use this for initialization
	public virtual void Start () {
		player=GameObject.Find("playerCar");
		playerV=player.GetComponent<DaySceneVechile>();
		target=player.transform;
		braking=false;
		Messenger.instance.Listen("BrakeStart",this.gameObject);
		Messenger.instance.Listen("BrakeEnd",this.gameObject);
	}	
	
	public virtual void _BrakeStart(){
		if(GameInfo.gametype==GameType.TimeTrial) return;
		braking=true;
	}
	
	public virtual void _BrakeEnd(){
		if(GameInfo.gametype==GameType.TimeTrial) return;
		braking=false;
	}
	
	// Update is called once per frame
	public virtual void LateUpdate () {
		if (!target)
			return;
		
		// Calculate the current rotation angles
		if(braking==true)
			distance=Mathf.Lerp(distance,brakeNear,brakeDamping*Time.deltaTime);
		else
			distance=Mathf.Lerp(distance,brakeFar,brakeDamping*Time.deltaTime);
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
 		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
 		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
 		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		Vector3 pos=transform.position;
		pos.y=currentHeight;
		transform.position=pos;
		
		// Always look at the target
		transform.LookAt (target);
	}
}
