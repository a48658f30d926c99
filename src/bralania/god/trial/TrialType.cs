/*
 * Trial kinds are numbered 1 to 5; FormationID has members with the same names but different
 * values.
 */
namespace bralania.god.trial
{
    public enum TrialType : int
    {
        FURNACE                     = 1,     //熔炉圣殿
        CANYOU                      = 2,     //残佑神殿
        SAINTESS                    = 3,     //圣女泪梨殿
        CASTLE                      = 4,     //塔斯特城堡
        NEST                        = 5,     //死寂巢穴
    }
}
