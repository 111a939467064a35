/*
 * Initializes INABManager with publicKey and forwards purchase requests by SKU. While enabled, it
 * handles each verification event by adding 200000 to the saved cash and refreshing the dollars
 * label, but only when the code text of a newly created INABResult contains "OK" or
 * "ITEM_ALREADY_OWNED".
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class InappPurchases : MonoBehaviour {

    public string publicKey = "//DEVELOPER_PUBLIC_KEY//";

    public Text dollars;

    private List<INABPurchase> purchaseList;

    // Use this for initialization
    void Start () {

        INABManager.initialize(publicKey);
    }

    void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable keeps a disabled or destroyed instance
        // from receiving events.
        INABSListener.veryficationEvent += verification;
    }

    void OnDisable()
    {
        INABSListener.veryficationEvent -= verification;
    }

    public void Buy(string sku)
    {
        INABManager.purchase(sku);
    }

    void verify()
    {
        INABResult result = new INABResult();
        if (result.code.ToString().Contains("OK") || result.code.ToString().Contains("ITEM_ALREADY_OWNED"))
        {
            PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+ 200000);
            dollars.text = PlayerPrefs.GetInt("cash", 0).ToString();
        }
    }

    void verification(string data, string signature)
    {
        verify();
    }
}
