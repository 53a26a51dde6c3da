/*
 * Confirms and starts a coin-pack purchase. UI buttons first call IdProduct and CantCoins to store
 * a product id and a coin amount. buyCoins("buycoins") then shows a confirmation panel with that
 * amount, and buyCoins("yescoins") passes the stored id to the storekitManager. Those calls must
 * come in that order.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Prime31
{
    public class buyCurrentRealMoney : MonoBehaviour
    {
        public GameObject BuySuccefull;
        public Text CurrentText;
        public Text cantCurrencyBuy;
        /// <summary>
        /// This is static, so every instance shares it and the last IdProduct call wins.
        /// </summary>
        public static string TempProduct;
        private int _coins;

        private void Update()
        {
            // The balance is rewritten every frame, so credits made elsewhere show up without a
            // notification.
            CurrentText.text = CurrencyLogic.CurrentMoney.ToString("N0");
        }

        public void IdProduct(string Product)
        {
            TempProduct = Product;
        }

        public void CantCoins(int Product)
        {
            _coins = Product;
        }

        public void buyCoins(string OpCoin)
        {
            // Any other value matches no case and does nothing.
            switch (OpCoin)
            {
                case "buycoins":
                    BuySuccefull.SetActive(true);
                    cantCurrencyBuy.text = "Confirm purchase of\n " + _coins.ToString("N0") + " Coins?";
                    break;

                case "yescoins":
                    Debug.Log("YES COINS : " + "Product Id: " + TempProduct + " voy a comprar: " +
                        "Cantidad Monedas :" + _coins);
                    BuySuccefull.SetActive(false);
                    // An active object tagged StoreKit that carries a storekitManager must exist
                    // in the scene.
                    var storeObj = GameObject.FindWithTag("StoreKit").GetComponent<storekitManager>();
                    storeObj.BuyConsumible(TempProduct);
                    break;
                case "nocoins":
                    BuySuccefull.SetActive(false);
                    break;
            }
        }
    }
}
