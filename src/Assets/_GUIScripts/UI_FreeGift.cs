/*
 * Runs a free-gift screen: each enable decides whether the gift button shows, and GiftCoinAnim
 * credits gold, then plays a coin label that jumps, pauses, slides to a fixed spot and hides.
 */
using UnityEngine;
using System.Collections;

public class UI_FreeGift : MonoBehaviour {
	
	public GameObject FreeGiftSprite;
	public GameObject FreeGiftButton;
	public GameObject EarnSprite;
	public GameObject RotateSprite;
	public GameObject RotateButton;
	public GameObject CoinAnimPanel;
	public UILabel	CoinLabel;
	private	bool	IsEarn	=	false;
	private	bool	ShowGiftButton	=	false;

	// Use this for initialization
	void OnEnable () {
		EnableCount++;
		// The int overload excludes the upper bound, so this is 0 or 1; until a 0 comes up, each
		// enable hides the button half the time, after which IsEarn stays true and the button
		// always shows.
		int randomNum = Random.Range(0, 2);
		if (!IsEarn) 
		{
			if (randomNum == 0) 
			{
				ShowGiftButton = false;
				IsEarn = true;
				return;
			}
		}
		ShowGiftButton = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public	void	GiftCoinAnim(int GetCoins)
	{
		// Gold is credited even when no CoinLabel is set; only the animation is skipped.
		Manager_PlayerPrefs.Instance.Gold += GetCoins;
		if (CoinLabel != null) {
			CoinLabel.gameObject.SetActive(true);
			TweenPosition.Begin(CoinLabel.gameObject, 0f, new Vector3(0,0,0));
			CoinLabel.text	=	GetCoins.ToString() + " COIN";
			StartCoroutine(LabelCo(GetCoins));
		}
	}
	private	int		EnableCount = 0;

	IEnumerator LabelCo(int GetCoins) {
		Vector3 JumpPos =	new	Vector3(0,0,0);
		
		float	JumpPower	=	15;
		
		while (true)
		{
			// At 60 fps JumpPower drops about 0.67 per frame, so it passes -5 after about 30
			// frames.
			JumpPower	-=	Time.deltaTime * 40f;
			JumpPos.y	+=	JumpPower;
			if (JumpPower < -5)
			{
				break;
			}
			TweenPosition.Begin(CoinLabel.gameObject, 0f, JumpPos);
			yield return null;
		}
		yield return new WaitForSeconds(1.5f);
		Vector3 CoinPos =	new	Vector3(-100,440,0);
		TweenPosition.Begin(CoinLabel.gameObject, 0.3f, CoinPos);
		yield return new WaitForSeconds(0.3f);
		CoinLabel.gameObject.SetActive(false);
	}
}
