/*
 * Defines buff kinds as singleton objects, each with a one-bit ID, a name, a BuffNature and a
 * factory. Create registers each kind in two static maps while the static fields initialise. ForID
 * returns a known kind directly, or builds and caches a combined kind by OR-ing the natures and
 * joining the names of the bits present. The | operator and the int conversion both go through
 * ForID.
 */
using System;
using System.Collections.Generic;
using bralania.god.battle;

namespace bralania.god.skill
{
	/// <summary>
	/// Buff种类. Each kind is one bit, so kinds OR into a mask (IMM_BUFF_TYPE stores one); a mask
	/// that is not a single kind comes back from ForID as a combined type that only answers
	/// HasType, Nature and GetName. NULL (0) is no kind.
	/// </summary>
	public sealed class BuffType
	{
		private int id;
		private string name;
		private BuffNature nature;
		private Func<GodBattleBuff> creator;

		/// <summary>
		/// Must be declared before the kind fields. Static fields initialise in text order, and
		/// Create writes into these maps.
		/// </summary>
		private static Dictionary<int, BuffType> idTypeMap = new Dictionary<int, BuffType> ();
		/// <summary>
		/// Holds only kinds made by Create. Combined kinds go only into idTypeMap, so ForName never
		/// returns them.
		/// </summary>
		private static Dictionary<string, BuffType> nameTypeMap = new Dictionary<string, BuffType> ();

		/// <summary>
		/// NULL has no creator, so CreateBuff on it throws.
		/// </summary>
		public static readonly BuffType NULL = Create (0, "NULL", BuffNature._NULL, null);

		/// <summary>
		/// Each ID is a distinct power of two. A new kind needs the next unused bit, or ForID would
		/// read its mask as a mix of existing kinds.
		/// </summary>
		public static readonly BuffType SIMPLE = Create (1 << 0, "SIMPLE", BuffNature.BUFF | BuffNature.DEBUFF, () => new SimpleBuff ());
		public static readonly BuffType DAMAGE = Create (1 << 1, "DAMAGE", BuffNature.DEBUFF, () => new DamageBuff ());
		public static readonly BuffType CURED = Create (1 << 2, "CURED", BuffNature.BUFF, () => new CuredBuff ());
		public static readonly BuffType ALTER_MP = Create (1 << 3, "ALTER_MP", BuffNature.BUFF | BuffNature.DEBUFF, () => new AlterMPBuff ());
		public static readonly BuffType DIZZY = Create (1 << 4, "DIZZY", BuffNature.DEBUFF, () => new DizzyBuff ());
		public static readonly BuffType SLEEP = Create (1 << 5, "SLEEP", BuffNature.DEBUFF, () => new SleepBuff ());
		public static readonly BuffType SHIELD = Create (1 << 6, "SHIELD", BuffNature.BUFF, () => new ShieldBuff ());
		public static readonly BuffType IMM_DAM = Create (1 << 7, "IMM_DAM", BuffNature.BUFF, () => new ImmDamBuff ());
		public static readonly BuffType INJURED_ALLEVIATE = Create (1 << 8, "INJURED_ALLEVIATE", BuffNature.BUFF, () => new InjuredAlleviateBuff ());
		public static readonly BuffType INJURED_REFELECT = Create (1 << 9, "INJURED_REFELECT", BuffNature.BUFF, () => new InjuredRefelectBuff ());
		public static readonly BuffType SUCK_BLOOD = Create (1 << 10, "SUCK_BLOOD", BuffNature.BUFF, () => new SuckBloodBuff ());
		public static readonly BuffType BLOCK_DAM = Create (1 << 11, "BLOCK_DAM", BuffNature.BUFF, () => new BlockDamBuff ());
		public static readonly BuffType DAM_IMPROVING = Create (1 << 12, "DAM_IMPROVING", BuffNature.BUFF, () => new DamImprovingBuff ());
		public static readonly BuffType DEATH_DAM = Create (1 << 13, "DEATH_DAM", BuffNature.BUFF, () => new DeathDamBuff ());
		public static readonly BuffType HURT2_ALTER_MP = Create (1 << 14, "HURT2_ALTER_MP", BuffNature.BUFF, () => new Hurt2AlterMPBuff ());
		public static readonly BuffType KILLING_ADD_MP = Create (1 << 15, "KILLING_ADD_MP", BuffNature.BUFF, () => new KillingAddMPBuff ());
		public static readonly BuffType KILLING_CURED = Create (1 << 16, "KILLING_CURED", BuffNature.BUFF, () => new KillingCuredBuff ());
		public static readonly BuffType ATTACK_TIMES_ADDITION = Create (1 << 17, "ATTACK_TIMES_ADDITION", BuffNature.BUFF, () => new AttackTimesAdditionBuff ());
		public static readonly BuffType IMM_BUFF_BY_NATURE = Create (1 << 18, "IMM_BUFF_BY_NATURE", BuffNature.BUFF, () => new ImmBuffByNatureBuff ());
		public static readonly BuffType IMM_BUFF_BY_TYPE = Create (1 << 19, "IMM_BUFF_BY_TYPE", BuffNature.BUFF, () => new ImmBuffByTypeBuff ());
		public static readonly BuffType CLEAR_BUFF_BY_NATURE = Create (1 << 20, "CLEAR_BUFF_BY_NATURE", BuffNature.BUFF | BuffNature.DEBUFF, () => new ClearBuffByNatureBuff ());
		public static readonly BuffType REL_BUFF_ATTACK = Create (1 << 21, "REL_BUFF_ATTACK", BuffNature.BUFF, () => new RelBuffAttackBuff ());
		public static readonly BuffType REL_BUFF_BY_RATE = Create (1 << 22, "REL_BUFF_BY_RATE", BuffNature.BUFF, () => new RelBuffByRateBuff ());
		public static readonly BuffType REL_BUFF_DEATH = Create (1 << 23, "REL_BUFF_DEATH", BuffNature.BUFF, () => new RelBuffDeathBuff ());
		public static readonly BuffType REL_BUFF_HURT = Create (1 << 24, "REL_BUFF_HURT", BuffNature.BUFF, () => new RelBuffHurtBuff ());

		/// <summary>
		/// Private, so instances come only from Create and ForID.
		/// </summary>
		private BuffType ()
		{
		}

		private static BuffType Create (int id, string name, BuffNature nature, Func<GodBattleBuff> creator)
		{
			BuffType type = new BuffType ();
			type.id = id;
			type.name = name;
			type.nature = nature;
			type.creator = creator;
			// A repeated ID or name silently overwrites the earlier entry.
			idTypeMap [id] = type;
			nameTypeMap [name] = type;
			return type;
		}

		/// <summary>
		/// A single kind, NULL for 0, or the combined type of a mask of known kinds; throws when the
		/// id holds a bit that no kind has.
		/// </summary>
		public static BuffType ForID (int id)
		{
			BuffType type;
			// Locked because a cache miss writes a new combined type into idTypeMap.
			lock (idTypeMap) {
				if (idTypeMap.TryGetValue (id, out type)) {
					return type;
				}
				// For example, id 6 is DAMAGE (2) plus CURED (4). The scan clears both bits so
				// rest ends at 0, nature becomes DEBUFF|BUFF and the name joins both names with a
				// comma.
				int rest = id;
				BuffNature nature = BuffNature._NULL;
				List<string> names = new List<string> ();
				foreach (BuffType t in nameTypeMap.Values) {
					// Skips NULL, whose ID of 0 would match every mask.
					if (t.id != 0 && (id & t.id) == t.id) {
						rest &= ~t.id;
						nature |= t.nature;
						names.Add (t.name);
					}
				}
				// Leftover bits belong to no kind; for example, 1 << 25 stays in rest and causes a
				// throw.
				if (rest != 0) {
					throw new ArgumentException ("未知的BuffType:" + id);
				}
				type = new BuffType ();
				type.id = id;
				type.name = string.Join (",", names.ToArray ());
				type.nature = nature;
				// Cached so that later calls return the same instance.
				idTypeMap [id] = type;
				return type;
			}
		}

		/// <summary>
		/// Throws on an unknown name.
		/// </summary>
		public static BuffType ForName (string name)
		{
			BuffType type;
			// The null check comes first, because a Dictionary lookup with a null key throws
			// ArgumentNullException.
			if (name == null || !nameTypeMap.TryGetValue (name, out type)) {
				throw new ArgumentException ("未知的BuffType:" + name);
			}
			return type;
		}

		public BuffNature Nature {
			get {
				return nature;
			}
		}

		public string GetName ()
		{
			return name;
		}

		/// <summary>
		/// True when any kind of type is among the kinds of this one.
		/// </summary>
		public bool HasType (BuffType type)
		{
			// Any overlap counts, so a combined type has each of its parts. A check against NULL
			// is always false, because its ID is 0.
			return (id & type.id) != 0;
		}

		/// <summary>
		/// A new battle buff of this kind, not yet initialised; the builder fills it.
		/// </summary>
		internal GodBattleBuff CreateBuff ()
		{
			// Only NULL and combined types have no creator.
			if (creator == null) {
				throw new InvalidOperationException ("BuffType " + name + " 不能创建Buff");
			}
			return creator ();
		}

		public static BuffType operator | (BuffType l, BuffType r)
		{
			// Goes through ForID, so combining kinds yields the cached combined instance, and l |
			// l returns l itself.
			return ForID (l.id | r.id);
		}

		/// <summary>
		/// Implicit, so an int mask can be passed wherever a BuffType is wanted; an unknown bit
		/// throws ArgumentException here.
		/// </summary>
		public static implicit operator BuffType (int v)
		{
			return ForID (v);
		}

		public static explicit operator int (BuffType v)
		{
			// Gives the raw bit mask, so kinds can be stored as an int.
			return v.id;
		}

		public override string ToString ()
		{
			return name;
		}
	}
}
