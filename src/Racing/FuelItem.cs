/*
 * Builds a ten-segment gauge. Awake creates ten sprites from the UI/FuelItem resource under the
 * child named "Grid". setValue then shows the first v segments and hides the rest before re-laying
 * out the grid.
 */
using UnityEngine;

namespace Racing
{
	public class FuelItem : MonoBehaviour 
	{			
		public UIGrid grid;
		Transform gridTransform;
		
		System.Collections.Generic.List<UISprite> fuelItems = new System.Collections.Generic.List<UISprite>();
		
		private void Awake () 
		{
			gridTransform = transform.Find("Grid");
			
			fuelItems.Clear();
			for(int i =0;i<10;i++)
			{
				GameObject item = (GameObject)Instantiate(Resources.Load("UI/FuelItem"),gridTransform.position, gridTransform.rotation);
				item.transform.parent = gridTransform;
				item.transform.localScale = new Vector3(1,1,1);
				item.name = "po" + i;
				
				UISprite s = (UISprite)item.GetComponent("UISprite");				
				fuelItems.Add(s);
			}
		}
		
		// Use this for initialization
		private void Start () 
		{
		}
		
		/// <summary>
		/// v of 0 or less hides every segment, and 10 or more shows all of them; for example, v = 3
		/// shows po0 to po2. The Count check skips any index that has no created item.
		/// </summary>
		public void setValue(int v)
		{
			for(int i =0;i<10;i++)
			{
				if(fuelItems.Count>i)
				{
					if(i<v)
						fuelItems[i].active = true;
					else
						fuelItems[i].active = false;
				}
			}
			
			
			grid.Reposition();
		}
		
	}//end class
}// end namespace
