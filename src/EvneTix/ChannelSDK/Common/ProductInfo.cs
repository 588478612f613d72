/*
 * Holds one store product's ID, name, description and price as strings. The constructor sets them
 * once, and the four getters read them. The price stays text, such as "6.00", and no value is
 * checked or converted.
 */
namespace EvneTix.ChannelSDK.Common
{
    public class ProductInfo
    {
        private string productID;
        private string productName;
        private string productDes;
        private string productPrice;

        public ProductInfo(string id, string name, string des, string price)
        {
            productID = id;
            productName = name;
            productDes = des;
            productPrice = price;
        }

        public string getProductID()
        {
            return productID;
        }

        public string getProductName()
        {
            return productName;
        }

        public string getProductDes()
        {
            return productDes;
        }

        public string getProductPrice()
        {
            return productPrice;
        }
    }
}
