/*
 * Moves a street car forward in z on each Drive call, at a speed tied to the player's speed, and
 * copies the position onto its model once one is attached.
 */
using UnityEngine;

[System.Serializable]
public class DaySceneSimpleVechile : MonoBehaviour
{
    public float skill;
    public float angle;
    public bool isPlayer;  
    public int life;   
    public float a;
    public float v;
    public float maxSpeed;
    public bool isRun;
    public bool game_finish;
    public float PlayerVCarSpeed;    
    public Transform car;
    public Vector3 pos;
    
	public virtual void Init(float v1, float a1, float maxSpeed1, float x1, float z1)
    {
        v = v1;
        a = a1;        
        maxSpeed = maxSpeed1;
        angle = 0;
        isRun = true;
        isPlayer = false; 
        game_finish = false;
        car = null;
        pos = new Vector3(x1, 0, z1);
    }
    
	public virtual void Drive()
	{
	    if (!isRun) return;
        if(game_finish) return;
        // Speed is player speed minus 20, floored at 15. Player speed 50 with a 0.02 s step gives
        // 30 × 0.02 = 0.6, times cos 0° and 4, so z grows by 2.4.
        float pv = PlayerVCarSpeed - 20;
        if(pv < 0) pv = 0;
        
        float tv = pv;
        if(tv < 15) tv = 15;
	    float deltaPos = tv * Time.deltaTime + 0.5f*0*Time.deltaTime;
		float dz = Mathf.Cos(angle * Mathf.PI / 180) * deltaPos;
	    pos = new Vector3(pos.x, pos.y, pos.z + dz * 4);
	    if(car != null)
	    car.position = pos;
	}
}
