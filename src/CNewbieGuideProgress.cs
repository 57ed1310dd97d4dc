/*
 * Tutorial state, saved inside PlayerData.json through CGameData.
 */
namespace Rztz
{
    public class CNewbieGuideProgress
    {
        public bool IsOverNewbieGuide;
    }
}
