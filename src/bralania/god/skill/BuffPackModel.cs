/*
 * Declares a buff pack: the release point it is tied to and a collection of its buff models.
 */
using System.Collections.Generic;

namespace bralania.god.skill
{
    public interface BuffPackModel
    {
        /// <summary>
        /// 技能释放位置
        /// </summary>
        BuffReleasePoint ReleasePoint { get; }
        /// <summary>
        /// BUFF集合
        /// </summary>
        ICollection<BuffModel> BuffList { get; }
    }
}
