/*
 * Describes one piece of text content: the raw Content plus lists of processing types, data
 * formats, operation parameters and colors. AttributeTypeList exposes attribute types as strings,
 * while GetAttributeTypeList returns them as TextParamAttribute values.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.basal
{
    public interface TextContentModel
    {
        TextContentType GetTextContentType();

        string Content { get; }

        List<TextContentProcessType> GetTextProcessTypeList();

        List<string> DataFormatList { get; }

        List<List<string>> OperationParamList { get; }

        List<GodColor> GetColorList();

        List<string> AttributeTypeList { get; }
        
        List<TextParamAttribute> GetAttributeTypeList();
    }
}
