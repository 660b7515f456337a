/*
 * Gives a spawned street car a collision response: when a contact ends it stops the rigidbody,
 * stands the car upright at y 0 and moves it 5 units forward in z. Start caches the transform and
 * rigidbody that this response uses.
 */
using UnityEngine;

[System.Serializable]
public class DaySceneSimpleVechileObjectCode : MonoBehaviour {

	public Rigidbody ri;
	public Transform mTransform;
	
	public virtual void Awake () {
	
	}
	
	public virtual void Start () {
		mTransform = transform;
		ri = GetComponent<Rigidbody>();
	}
	
	public virtual void OnCollisionEnter (Collision collision) {
	}
	
	public virtual void streetCarCollision(Collision collisionInfo)
	{
		ri.velocity = new Vector3(0 ,0 ,0);
		ri.angularVelocity = new Vector3(0, 0, 0);
		mTransform.position = new Vector3(this.transform.position.x, 0 , this.transform.position.z + 5);
		mTransform.eulerAngles = new Vector3(-90, 0, 0);		
	}
	
	public virtual void OnCollisionStay(Collision collisionInfo)
	{

	}
	
	public virtual void OnCollisionExit(Collision collisionInfo)
	{
		streetCarCollision(collisionInfo);
	}

}
