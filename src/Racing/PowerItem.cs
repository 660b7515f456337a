using UnityEngine;
using System.Collections.Generic;

namespace Racing
{
	public class PowerItem : MonoBehaviour {

		public UIGrid grid;
		private Transform gridTransform;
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
			float x=1.0f/30.0f;
			int num=(int)(v1/x);
			float z=(v1-num*x)/x;
			for(int i=0;i<30;i++){
				if(upgradeitems.Count>i){
					upgradeitems[i].fillAmount=1.0f;
					if(i<num){
						upgradeitems[i].active=true;
						upgradeitems[i].spriteName="up_yellow";
						upgradeitems[i].MarkAsChanged();
					}
					else{
						upgradeitems[i].active=false;
					}
				}
			}
			if(z>0.1f && num<30 && upgradeitems.Count>29){
				upgradeitems[num].active=true;
				upgradeitems[num].spriteName="up_yellow";
				upgradeitems[num].MarkAsChanged();
				upgradeitems[num].fillAmount=z;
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
			float x=1.0f/30.0f;
			int num=(int)(v1/x);
			float z=(v1-num*x)/x;
			int num2=(int)(v2/x);
			float z2=(v2-num2*x)/x;
			
			if(num==num2 && Mathf.Abs(z-z2)<0.1f){
				setValue(v1);
				return;
			}
			
			
			if((num<num2)||(num==num2 && z<z2)){
				for(int i=0;i<30;i++){
					upgradeitems[i].fillAmount=1.0f;
					if(i<num){
						upgradeitems[i].active=true;
						upgradeitems[i].spriteName="up_yellow";
						upgradeitems[i].MarkAsChanged();
					}else if(i<num2){
						upgradeitems[i].active=true;
						upgradeitems[i].spriteName="up_green";
						upgradeitems[i].MarkAsChanged();
					}else{
						upgradeitems[i].active=false;
					}
				}
				if(num==num2 && num<30){
					
					if(z>0.1f){
						upgradeitems[num2].active=true;
						upgradeitems[num2].spriteName="up_yellow";
						upgradeitems[num2].MarkAsChanged();
						upgradeitems[num2].fillAmount=z2-z;
					}else{
						upgradeitems[num2].active=true;
						upgradeitems[num2].spriteName="up_green";
						upgradeitems[num2].MarkAsChanged();
					upgradeitems[num2].fillAmount=z2;
					}
					
				}
			}else{
				for(int i=0;i<30;i++){
					upgradeitems[i].fillAmount=1.0f;
					if(i<num2){
						upgradeitems[i].active=true;
						upgradeitems[i].spriteName="up_yellow";
						upgradeitems[i].MarkAsChanged();
					}else if(i<num){
						upgradeitems[i].active=true;
						upgradeitems[i].spriteName="up_red";
						upgradeitems[i].MarkAsChanged();
					}else{
						upgradeitems[i].active=false;
					}
				}
				if(num==num2 && num<30){
					if(z<0.9f){
						upgradeitems[num2].active=true;
						upgradeitems[num2].spriteName="up_yellow";
						upgradeitems[num2].MarkAsChanged();
						upgradeitems[num2].fillAmount=z-z2;
					}else{
						upgradeitems[num2].active=true;
						upgradeitems[num2].spriteName="up_red";
						upgradeitems[num2].MarkAsChanged();
					upgradeitems[num2].fillAmount=z2;
					}
					
				}
			}
			
			grid.Reposition();
		}
		
	}
	
}
