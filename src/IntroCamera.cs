/*
 * Cycles the intro camera through pairs of poses until a ShowEnd message arrives. Awake picks the
 * sequence set that matches a car count of 1, 2 or 4; any other count starts nothing.
 * PlaySequences shuffles the pair order once and then loops, playing each pair forward or reversed
 * at random. _ShowEnd clears playing, which ends both loops, and then hands over to the
 * first-person or follow camera.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class IntroCamera : MonoBehaviour {
	public Transform[] seq1A;
	public Transform[] seq1B;
	public float[] seq1T;
	public Transform[] seq2A;
	public Transform[] seq2B;
	public float[] seq2T;
	public Transform[] seq4A;
	public Transform[] seq4B;
	public float[] seq4T;
	public Transform[] seq0A;
	public Transform[] seq0B;
	public float[] seq0T;
	
	public GameObject firstCamera;
	public GameObject followCamera;
	
	private bool playing;
	
	private float max_seq_time=5.0f;
	
	public IntroCamera(){
	}
	
	public virtual void Update () {
	}
	
	public virtual void InitSequences () {
		if(GameInfo.cars.Count==1){
			StartCoroutine(PlaySequences(seq1A,seq1B,seq1T));
		}
		else if(GameInfo.cars.Count==2){
			StartCoroutine(PlaySequences(seq2A,seq2B,seq2T));
		}
		else if(GameInfo.cars.Count==4){
			StartCoroutine(PlaySequences(seq4A,seq4B,seq4T));
		}
	}
	
	public virtual IEnumerator PlaySequences(Transform[] seqA,Transform[] seqB,float[] seqT){
		// seqA decides the count, so seqB and seqT need at least as many entries, and an empty
		// seqA fails on the first index.
		int seq_count=seqA.Length;
		
		UnityScript.Lang.Array seqArr=new UnityScript.Lang.Array();//声明
		for(int i=0;i<seq_count;i++)
			seqArr.Push(i);//初始化数组
		// A comparator that answers at random gives a rough shuffle; it runs only once, so every
		// later cycle repeats the same order.
		seqArr.sort(delegate{//排序
			return (Random.Range(0f,1f)<=0.5f?-1:1);
		});
		
		int i_tmp=0;
		while(playing){
			if(i_tmp>=seq_count) i_tmp=0;
			int ri=Random.Range(0,seq_count);
			// A coin flip chooses the direction, and the reversed case runs from the B pose to the
			// A pose.
			if(Random.Range(0f,1f)>0.5f)
				yield return StartCoroutine(PlaySequence(seqA[(int)seqArr[i_tmp]],seqB[(int)seqArr[i_tmp]],seqT[(int)seqArr[i_tmp]],true));
			else
				yield return StartCoroutine(PlaySequence(seqA[(int)seqArr[i_tmp]],seqB[(int)seqArr[i_tmp]],seqT[(int)seqArr[i_tmp]],false));
			i_tmp++;
		}
	}

	public virtual IEnumerator PlaySequence(Transform a1,Transform a2,float duration){
		yield return StartCoroutine(PlaySequence(a1,a2,duration,false));
	}
	
	public virtual IEnumerator PlaySequence(Transform a1,Transform a2,float duration, bool reverse){
		float tp=0;
		float nTime=0;
		Transform ta=null;
		if(reverse==true){
			ta=a1;
			a1=a2;
			a2=ta;
		}
		
		// Checking playing here lets ShowEnd cut a segment short mid-blend; max_seq_time stops any
		// segment after 5 seconds, whatever its duration.
		while(!(nTime>=1 || tp>=max_seq_time || playing==false )){
			transform.rotation=Quaternion.Lerp(a1.rotation,a2.rotation,Mathf.Pow(nTime,1.0f));
			transform.position=Vector3.Lerp(a1.position,a2.position,Mathf.Pow(nTime,1.0f));
			
			tp+=Time.deltaTime;
			nTime=tp/duration;
			yield return null;
		}
	}
	
	public virtual void Awake () {
			playing=true;
			InitSequences();
		
		Messenger.instance.Listen("ShowEnd",this);
	}
	
	public virtual void Start () {
		
	}
		
	public virtual void _ShowEnd(){
		Debug.Log("showend in cam");
		playing=false;
		this.active=false;
		// A setting of 0 selects the first camera and anything else the follow camera; the default
		// of 1 means follow when nothing is stored.
		int camtype=PlayerPrefs.GetInt("cameratype",1);
		if(camtype==0)
			firstCamera.active=true;
		else
			followCamera.active=true;
	}
}
