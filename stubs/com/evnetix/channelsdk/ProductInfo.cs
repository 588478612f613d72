// Stand-in for the channel's Java product class, com.evnetix.channelsdk.ProductInfo, that ConstructProductInfo
// builds. It has the game's four getters but is not the game's C# ProductInfo, so a C# product handed to
// Java as it is finds no Java method, as on a device.
namespace com.evnetix.channelsdk
{
    public class ProductInfo : EvneTix.ChannelSDK.Common.ProductInfo
    {
        public ProductInfo(string id, string name, string des, string price) : base(id, name, des, price)
        {
        }
    }
}
