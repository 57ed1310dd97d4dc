/*
 * Item id and count, used for rewards and the saved crystal bag.
 */
namespace Rztz
{
    public class CGoodsData
    {
        public int ID;
        public int Number;
    }
}
