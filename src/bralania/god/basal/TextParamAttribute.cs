namespace bralania.god.basal
{
	/// <summary>
	/// Key of a text parameter (TextAttributeDTO.key), read from a template's AttributeTypeList.
	/// No code names a member.
	/// </summary>
	public enum TextParamAttribute
	{
	}
}
