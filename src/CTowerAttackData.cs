/*
 * Detailed attack text, held by CTowerTemplete.TowerAttackData_.
 */
namespace Rztz
{
    public class CTowerAttackData
    {
        public string DetailDesc_;
    }
}
