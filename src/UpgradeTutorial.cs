/*
 * Enables every tutorial hint and locks both cancel buttons at start, then hides the buy arrow
 * once the confirm panel first becomes visible.
 */
using UnityEngine;
using UnityEngine.UI;
public class UpgradeTutorial : MonoBehaviour
{
    public GameObject IgonreButton;
    public GameObject UpgradeTopTutorialImage;//组装界面提示图4
    public  GameObject BottomPanelBG;
    public GameObject RecommendedArrow;//推荐安装箭头
    public GameObject RecommendedImage;//推荐安装提示图
    public GameObject RecommendedImage_cancel;
    public GameObject BuyArrow;//购买箭头
    public GameObject BuyImage;//购买提示图
    public GameObject ConfirmBuyArrow;//确认购买按钮箭头
    public GameObject ConfirmBuyImage;//确认购买按钮提示图
    public GameObject ConfirmCancelButton;//取消购买按钮
    public GameObject ConfirmPanel;//确认购买界面
    /// <summary>
    /// Latches true on the first frame the confirm panel is visible, so the arrow is hidden only
    /// once.
    /// </summary>
    public bool flag = false;
	// Use this for initialization
    void Start()
    {
        UpgradeTopTutorialImage.SetActive(true);
        BottomPanelBG.SetActive(true);
        RecommendedArrow.SetActive(true);
        RecommendedImage.SetActive(true);
        BuyArrow.SetActive(true);
        BuyImage.SetActive(true);
        ConfirmBuyArrow.SetActive(true);
        ConfirmBuyImage.SetActive(true);
        // Disabling both cancel buttons stops the player leaving the guided install or purchase
        // steps.
        ConfirmCancelButton.GetComponent<Button>().interactable = false;
        RecommendedImage_cancel.GetComponent<Button>().interactable = false;
    }
	
	// Update is called once per frame
	void Update () {
        // activeInHierarchy also requires active parents, so the panel must actually be showing.
        if (!flag && ConfirmPanel.activeInHierarchy)
        {
            flag = true;
            BuyArrow.SetActive(false);
        }
    }
}
