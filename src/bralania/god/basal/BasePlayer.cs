/*
 * Holds the player fields that every kind of player record shares. Level and VipLevel are virtual,
 * so subclasses can supply their own values.
 */
namespace bralania.god.basal
{
	/// <summary>
	/// 玩家基础信息(自己、聊天者、公会成员、申请者、竞技场对手共有的部分)
	/// </summary>
	public class BasePlayer
	{
		public BasePlayer()
		{
		}

		public long PlayerID { get; set; }

		public string Name { get; set; }

		public virtual int Level { get; set; }

		public virtual int VipLevel { get; set; }

		/// <summary>
		/// 头像ID
		/// </summary>
		public int Head { get; set; }

		public Gender Gender { get; set; }

		public int Power { get; set; }

		public int GetHeadID()
		{
			return Head;
		}

		public bool HasName()
		{
			return !string.IsNullOrEmpty(Name);
		}

		/// <summary>
		/// 是否是当前登录的玩家
		/// </summary>
		public bool IsMyself()
		{
			// The check compares only PlayerID with DomainUtil.Player, so any record carrying the
			// logged-in player's ID counts as oneself.
			return PlayerID == DomainUtil.Player.PlayerID;
		}
	}
}
