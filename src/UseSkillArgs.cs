/// <summary>
/// Immutable holder for one skill ID, set only through Create and read back through SkillID.
/// </summary>
public class UseSkillArgs
{
	private long skillID;

	private UseSkillArgs ()
	{
	}

	public static UseSkillArgs Create (long skillID)
	{
		UseSkillArgs args = new UseSkillArgs ();
		args.skillID = skillID;
		return args;
	}

	public long SkillID { 
		get {
			return skillID;
		}
	}
}
