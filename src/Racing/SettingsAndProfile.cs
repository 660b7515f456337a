/*
 * Runs the panel that shows either settings or the player's profile stats, chosen by
 * Global.currentScene each time the panel is enabled. The settings side toggles music and sound
 * and picks one of three quality levels, storing each choice through Money. Clicking the
 * background pops the child scene and hides the panel.
 */
using UnityEngine;

namespace Racing
{
	public class SettingsAndProfile : MonoBehaviour {
		
		public GameObject profileAndSettings;
		public GameObject profileAndSettingsBg;
		
		public GameObject profileBg;
		public GameObject settingsBg;
		public GameObject musicButton;
		public GameObject soundButton;
		public UISprite music;
		public UISprite sound;
		
		public UILabel racewinLabel;
		public UILabel best4miletimeLabel;
		public UILabel best2miletimeLabel;
		public UILabel totalCashEarndLabel;
		public UILabel totalCoinsEarndLabel;
		public UILabel perfectShiftLabel;
		public UILabel totalMileageLabel;
		public UILabel upgradesInstalledLabel;
		/// <summary>
		/// On enable, the toggle matching the stored visual index 0, 1 or 2 is checked, and each
		/// quality button handler checks its own toggle.
		/// </summary>
		public UIToggle lowToggle,middleToggle,highToggle;
		public GameObject lowButton,medeuimButton,highButton;
		// Use this for initialization
		void Awake()
		{
				// The music and sound sprites share one handler that tells them apart by
				// GameObject name, so those objects must be named MusicToggle and SoundToggle.
				UIEventListener.Get (music.gameObject).onClick = buttonPressed;
				UIEventListener.Get (sound.gameObject).onClick = buttonPressed;
				UIEventListener.Get (lowButton).onClick = low;
				UIEventListener.Get (medeuimButton).onClick =middle;
				UIEventListener.Get (highButton).onClick = high;
				UIEventListener.Get (profileAndSettingsBg).onClick = ProfileSettingsBgPressed;
		}
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
			
		}
		
		void OnEnable()
		{
			profileAndSettings.active=true;
			if(Global.currentScene()==Global.ChildScene.ChildScene_settings)
			{
				settingsBg.active=true;
				profileBg.active=false;
				resetMusic();
				resetSound(); 
				if(Money.getVisual()==0){
					this.lowToggle.isChecked=true;
				}else if(Money.getVisual()==1){
					this.middleToggle.isChecked=true;
				}else if(Money.getVisual()==2){
					this.highToggle.isChecked=true;
				}
				
			}
			else
			{
				settingsBg.active=false;
				profileBg.active=true;
				this.racewinLabel.text=string.Empty+GeneralStat.win+"/"+GeneralStat.totalgames;
				// Best times above 100 s show N/A, so a large stored value stands for no time
				// recorded yet.
				if(GeneralStat.best4time>100.0f){
					this.best4miletimeLabel.text="N/A";
				}else{
					this.best4miletimeLabel.text=string.Empty+GeneralStat.best4time.ToString("F3")+"s";
				}
				if(GeneralStat.best2time>100.0f){
					this.best2miletimeLabel.text="N/A";
				}else{
					this.best2miletimeLabel.text=string.Empty+GeneralStat.best2time.ToString("F3")+"s";
				}
				this.totalCashEarndLabel.text=string.Empty+GeneralStat.totalcashearned;
				this.totalCoinsEarndLabel.text=string.Empty+GeneralStat.totalcoinsearned;
				this.perfectShiftLabel.text=string.Empty+GeneralStat.totalperfectshift;
				// Stored distance is in eighths of a mile; e.g. 20 becomes 2.5 mi.
				float mile=GeneralStat.totalmiles/8.0f;
				this.totalMileageLabel.text=string.Empty+mile+" mi";
				this.upgradesInstalledLabel.text=string.Empty+GeneralStat.upgradeinstalled;
			}
		}
		
		
		void ProfileSettingsBgPressed(GameObject go)
		{
			Global.popScene();
			profileAndSettings.active=false;
		}
		
		
		/// <summary>
		/// Flips the stored setting, sets the sprite to the new state and creates a
		/// MessageSettingsChanged; the click sound plays for any sender, whether its name matched
		/// or not.
		/// </summary>
		void buttonPressed(GameObject sender)
		{
				if(sender.name=="MusicToggle")
				{
					if(Money.getMusic())
					{
						music.spriteName="profile_off";
						Money.setMusic(false);
					}
					else
					{
						music.spriteName="profile_on";
						Money.setMusic(true);
					}
					music.MarkAsChanged();
					new MessageSettingsChanged();

				}
				else if(sender.name=="SoundToggle")
				{
					if(Money.getSound())
					{
						sound.spriteName="profile_off";
						Money.setSound(false);
					}
					else
					{
						sound.spriteName="profile_on";
						Money.setSound(true);
					}
					sound.MarkAsChanged();
					new MessageSettingsChanged();
				}
				SoundManager.instance.PlayClick();

		}
		
		/// <summary>
		/// Sets the sprites from the stored settings so the panel matches them each time it opens.
		/// </summary>
		void resetMusic()
		{
			if(Money.getMusic())
			{
				music.spriteName="profile_on";
			}
			else
			{
				music.spriteName="profile_off";
			}
			music.MarkAsChanged();
		}
		void resetSound()
		{
			if(Money.getSound())
			{
				sound.spriteName="profile_on";
			}
			else
			{
				sound.spriteName="profile_off";
			}
			sound.MarkAsChanged();
		}
		
		/// <summary>
		/// The quality index passed to Unity and the one saved through Money are the same, matching
		/// the mapping OnEnable uses to restore the toggle; passing true lets expensive changes
		/// such as anti-aliasing apply.
		/// </summary>
		void low(GameObject go){
			SoundManager.instance.PlayClick();
			this.lowToggle.isChecked=true;
			QualitySettings.SetQualityLevel(0,true);
			Money.setVisual(0);
			
			
		}
		
		void middle(GameObject go){
			SoundManager.instance.PlayClick();
			this.middleToggle.isChecked=true;
			QualitySettings.SetQualityLevel(1,true);
			Money.setVisual(1);
			
		}
		
		void high(GameObject go){
			SoundManager.instance.PlayClick();
			this.highToggle.isChecked=true;
			QualitySettings.SetQualityLevel(2,true);
			Money.setVisual(2);
		}
	}
}
