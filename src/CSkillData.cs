/*
 * Holds a skill's name and description text.
 */
namespace Rztz
{
    public class CSkillData
    {
        public string strName_;
        public string strDesc_;
    }
}
