/*
 * Runs a purchase popup: InitPopUp hides every button, then shows either a confirm pair or a
 * single not-enough-cash button with matching text; YesBtn reports a successful purchase to the UI
 * controller, and both answers hide the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class POPup : MonoBehaviour
{

	public Text MSG;
	public GameObject[] PopUpBtns;
	public UIController uiController;
	// Use this for initialization
	void Start()
	{

	}

	//0 for not enough money
	//1 for purchase
	public void InitPopUp(int value)
	{
		for(int i = 0; i<PopUpBtns.Length; i++)
		{
            PopUpBtns[i].SetActive(false);
        }
		// Any value other than 1, not only 0, takes the not-enough-cash branch.
		if(value == 1)
		{
			MSG.text = "Do you want to purchase this ?";
			// PopUpBtns needs at least three entries: index 0 is the cash notice, and 1 and 2 are
			// the purchase pair.
			PopUpBtns[1].SetActive(true);
			PopUpBtns[2].SetActive(true);
		}
		else
		{
			MSG.text = "Not Enough Cash! \n Play mission to earn cash";
			PopUpBtns[0].SetActive(true);
		}
		
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void YesBtn()
	{
		// The controller is notified before the popup hides itself.
		uiController.SuccessPurchasedProducts();
		this.gameObject.SetActive(false);
	}

	public void NoBtn()
	{
        this.gameObject.SetActive(false);
    }
}
