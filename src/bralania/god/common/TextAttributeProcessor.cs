/*
 * Pulls values out of data objects by a path string and turns them into display strings.
 * GetRawParam walks the path using reflection and list indexing. GetShowParamStr passes the raw
 * value to TextContentProcessTypes for formatting. GetShowParamStrList applies a model's parallel
 * lists of paths, process types and attribute types to either a single TextAttributeDTO or a list
 * of them.
 */
using System;
using System.Collections.Generic;
using dto;
using bralania.god.basal;

namespace bralania.god.common
{
    public static class TextAttributeProcessor
    {
        /// <summary>
        /// Walks a '|'-separated path, with empty segments dropped. For example, "Items|2|Name"
        /// reads data.Items, then element 2, then its Name. An empty path returns data unchanged.
        /// </summary>
        public static object GetRawParam(object data, string formatStr)
        {
            object obj = data;

            List<string> formatList = new List<string>();
            formatList.AddRange(formatStr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));

            while (formatList.Count > 0)
            {
                string format = formatList[0];
                formatList.RemoveAt(0);

                // Whenever the current object implements IList, the segment is parsed as an
                // integer index. A non-numeric segment throws at Convert.ToInt32.
                if (Array.IndexOf(obj.GetType().GetInterfaces(), typeof(System.Collections.IList)) > -1)
                {
                    var list = obj as System.Collections.IList;
                    obj = list[Convert.ToInt32(format)];
                }
                else
                {
                    obj = GetValueByString(obj, format);
                }
            }

            return obj;
        }

        private static object GetValueByString(object obj, string propertyName)
        {
            Type type = obj.GetType();
            // GetProperty returns null for an unknown name, so a path segment that names no public
            // property throws here.
            return type.GetProperty(propertyName).GetValue(obj, null);
        }

        public static String GetShowParamStr(object data, string formatStr, TextContentProcessType processType)
        {
            return TextContentProcessTypes.GetContent(processType, GetRawParam(data, formatStr));
        }

        public static List<object> GetShowParamStrList(object obj, TextContentModel model)
        {
            return GetShowParamStrList(obj, model.DataFormatList, model.GetTextProcessTypeList(), model.GetAttributeTypeList());
        }

        /// <summary>
        /// The three lists are read by the same index i, so processTypeList and attributeTypeList
        /// need at least as many entries as dataFormatList. An obj of any other type yields an
        /// empty list.
        /// </summary>
        private static List<object> GetShowParamStrList(object obj ,List<string> dataFormatList, List<TextContentProcessType> processTypeList, List<TextParamAttribute> attributeTypeList)
        {
            List<object> content = new List<object>();

            for (int i = 0; i < dataFormatList.Count; i++)
            {
                if (obj is TextAttributeDTO)
                {
                    content.Add(GetShowParamStr(obj, dataFormatList[i], processTypeList[i]));
                }
                else if (obj is List<TextAttributeDTO>)
                {
                    List<TextAttributeDTO> list = (List < TextAttributeDTO >)obj;
                    // For a list, every item whose key matches the attribute type adds a string.
                    // One format can therefore add none, one or several entries.
                    foreach (var item in list)
                    {
                        if (item.key.Equals((int)attributeTypeList[i]))
                        {
                            string str = GetShowParamStr(item, dataFormatList[i], processTypeList[i]);
                            content.Add(str);
                        }
                    }
                }
            }

            return content;
        }

    }
}
