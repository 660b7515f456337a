/*
 * Draws a 30-segment bar under the child named Grid: Awake creates the segment sprites once, and
 * each setValue call recolours, hides or partly fills them, then repositions the grid. With one
 * value the bar is yellow; with two, the shared part is yellow and the gap between them is green
 * when the second value is larger, red when it is smaller.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Racing
{
	public class PowerItem : MonoBehaviour {

		public UIGrid grid;
		private Transform gridTransform;
		/// <summary>
		/// Segment sprites in creation order; index i is the i-th thirtieth of the bar.
		/// </summary>
		private List<UISprite> upgradeitems=new List<UISprite>();

		// Use this for initialization
		private void Awake () {
			gridTransform=transform.Find("Grid");
			upgradeitems.Clear();
			
			for(int i=0;i<30;i++){
				GameObject averageitems=(GameObject)Instantiate(Resources.Load("UI/PowerItem"),gridTransform.position,gridTransform.rotation);
				averageitems.transform.parent=gridTransform;
				averageitems.transform.localScale=new Vector3(1.0f,1.0f,1.0f);
				averageitems.name="po"+i;
				UISprite upgradeitem=(UISprite)averageitems.GetComponent("UISprite");
				upgradeitems.Add(upgradeitem);
				
			}
		}
		
		private void Start () {
		
			
		}
		
		public void setValue(float v1){
			if(v1>1.0f){
				v1=1.0f;
			}
			if(v1<0.0f){
				v1=0.0f;
			}
			float step=1.0f/30.0f;
			// Each segment covers 1/30 of the range; e.g. v1 = 0.25 gives 7.5 steps, so full = 7
			// and part ≈ 0.5: segments 0–6 turn yellow and segment 7 is half filled.
			int full=(int)(v1/step);
			float part=(v1-full*step)/step;
			for(int i=0;i<30;i++){
				if(upgradeitems.Count>i){
					upgradeitems[i].fillAmount=1.0f;
					if(i<full){
						upgradeitems[i].active=true;
						upgradeitems[i].spriteName="up_yellow";
						upgradeitems[i].MarkAsChanged();
					}
					else{
						upgradeitems[i].active=false;
					}
				}
			}
			// A remainder of 0.1 of a segment or less is dropped, and full < 30 keeps v1 = 1.0
			// from indexing past the last segment.
			if(part>0.1f && full<30 && upgradeitems.Count>29){
				upgradeitems[full].active=true;
				upgradeitems[full].spriteName="up_yellow";
				upgradeitems[full].MarkAsChanged();
				upgradeitems[full].fillAmount=part;
			}
			grid.Reposition();
		}
		
		
		public void setValue(float v1,float v2){
			if(v1>1.0f){
				v1=1.0f;
			}
			if(v1<0.0f){
				v1=0.0f;
			}
			if(v2>1.0f){
				v2=1.0f;
			}
			if(v2<0.0f){
				v2=0.0f;
			}
			float step=1.0f/30.0f;
			int full1=(int)(v1/step);
			float part1=(v1-full1*step)/step;
			int full2=(int)(v2/step);
			float part2=(v2-full2*step)/step;
			
			// When both values land in the same segment and differ by under a tenth of it, the bar
			// is drawn as plain v1.
			if(full1==full2 && Mathf.Abs(part1-part2)<0.1f){
				setValue(v1);
				return;
			}
			
			
			// Rising case, e.g. v1 = 0.25, v2 = 0.45: full1 = 7 and full2 = 13, so segments 0–6
			// are yellow, 7–12 green and the rest hidden; partial segments are drawn only when
			// both values share one segment.
			if((full1<full2)||(full1==full2 && part1<part2)){
				for(int i=0;i<30;i++){
					upgradeitems[i].fillAmount=1.0f;
					if(i<full1){
						upgradeitems[i].active=true;
						upgradeitems[i].spriteName="up_yellow";
						upgradeitems[i].MarkAsChanged();
					}else if(i<full2){
						upgradeitems[i].active=true;
						upgradeitems[i].spriteName="up_green";
						upgradeitems[i].MarkAsChanged();
					}else{
						upgradeitems[i].active=false;
					}
				}
				if(full1==full2 && full1<30){
					
					if(part1>0.1f){
						upgradeitems[full2].active=true;
						upgradeitems[full2].spriteName="up_yellow";
						upgradeitems[full2].MarkAsChanged();
						upgradeitems[full2].fillAmount=part2-part1;
					}else{
						upgradeitems[full2].active=true;
						upgradeitems[full2].spriteName="up_green";
						upgradeitems[full2].MarkAsChanged();
					upgradeitems[full2].fillAmount=part2;
					}
					
				}
			}else{
				// The falling case mirrors the rising one, with red marking the segments between
				// v2 and v1.
				for(int i=0;i<30;i++){
					upgradeitems[i].fillAmount=1.0f;
					if(i<full2){
						upgradeitems[i].active=true;
						upgradeitems[i].spriteName="up_yellow";
						upgradeitems[i].MarkAsChanged();
					}else if(i<full1){
						upgradeitems[i].active=true;
						upgradeitems[i].spriteName="up_red";
						upgradeitems[i].MarkAsChanged();
					}else{
						upgradeitems[i].active=false;
					}
				}
				if(full1==full2 && full1<30){
					if(part1<0.9f){
						upgradeitems[full2].active=true;
						upgradeitems[full2].spriteName="up_yellow";
						upgradeitems[full2].MarkAsChanged();
						upgradeitems[full2].fillAmount=part1-part2;
					}else{
						upgradeitems[full2].active=true;
						upgradeitems[full2].spriteName="up_red";
						upgradeitems[full2].MarkAsChanged();
					upgradeitems[full2].fillAmount=part2;
					}
					
				}
			}
			
			grid.Reposition();
		}
		
	}
	
}
