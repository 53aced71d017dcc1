using UnityEngine;


public class LoginBonusAnim : MonoBehaviour
{

    public bool AnimComplete = false;

	
	public void CompleteAnim()
	{
		// Nothing here resets it to false.
		this.AnimComplete = true;
	}
	
	/// <summary>
	/// Requires an IdleTimeAway on this object or an ancestor.
	/// </summary>
	public void playLoginBonusSound() {
		//play the sound that the anim has ended.
		this.gameObject.GetComponentInParent<IdleTimeAway>().soundManager.dailyLoginBonus();
	}


}
