using System.Collections.Generic;

namespace bralania.god.basal
{
	/// <summary>
	/// Text template read from a config (chat notices, mails). The raw string lists name enum
	/// members; the Get methods give them typed, in the same order.
	/// </summary>
	public class TextContentModelImpl : TextContentModel
	{
		public string ContentType { get; set; }

		public string Content { get; set; }

		public List<string> TextProcessTypeList { get; set; }

		public List<string> DataFormatList { get; set; }

		public List<List<string>> OperationParamList { get; set; }

		public List<string> ColorList { get; set; }

		public List<string> AttributeTypeList { get; set; }

		public TextContentType GetTextContentType()
		{
			return Enums.ToEnum<TextContentType>(ContentType);
		}

		public List<TextContentProcessType> GetTextProcessTypeList()
		{
			return ToEnumList<TextContentProcessType>(TextProcessTypeList);
		}

		public List<GodColor> GetColorList()
		{
			return ToEnumList<GodColor>(ColorList);
		}

		public List<TextParamAttribute> GetAttributeTypeList()
		{
			return ToEnumList<TextParamAttribute>(AttributeTypeList);
		}

		private static List<T> ToEnumList<T>(List<string> nameList)
		{
			List<T> list = new List<T>();
			if (nameList != null)
			{
				foreach (string name in nameList)
				{
					list.Add(Enums.ToEnum<T>(name));
				}
			}
			return list;
		}
	}
}
