/*
 * Fills one purchase-result row with its cost, coin gain and rate. The rate label's text is always
 * set, but it is only visible when the rate is above 1.
 */
using UnityEngine;
using bralania.god.common;

public class BuyCoinInfoItemController : MonoBehaviour {
    public GameObject costLabel;
    public GameObject coinLabel;
    public GameObject rateLabel;
	
	void Start () {
    }
	
	void Update () {
    }

    public void UpdateByData(int cost, int gain, int rate)
    {
        costLabel.SetLabelText(cost.ToString());
        coinLabel.SetLabelText(gain.ToString());
        if (rate > 1)
        {
            rateLabel.SetActive(true);
        }
        else
        {
            rateLabel.SetActive(false);
        }
        rateLabel.SetLabelText("暴击X" + rate);
    }

}
