/*
 * Declares one buff status entry: a status type together with its parameter.
 */
namespace bralania.god.skill
{
    public interface BuffStatusInfo
    {
        BuffStatusType Type { get; }
        BuffStatusParam Param { get; }
    }
}
