/*
 * Turns a ChatMessage into display text: a bracketed time, a speaker label, a content colour and
 * the content itself. For system messages, FormatString builds a markup block that replaces each
 * {i} placeholder. AnalyseString reads such a block back into its operation parameters, colour and
 * text. The markers come from configuration text read on every call, so both directions depend on
 * the same CHAT_LINK_* and CHAT_COLOR_* values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using dto;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.chat
{
    static class ChatMessageProcessor
    {
        // 返回消息时间
        public static string GetMessageTime(ChatMessage message)
        {
            return "[" + CommonUtil.GetTimeTextByFormat_3(message.Time) + "]";
        }

        // 返回消息发送者信息
        public static string GetMessageSpeakerInfo(ChatMessage message)
        {
            StringBuilder speakerInfo = new StringBuilder(string.Empty);

            if (message.IsPrivateChat())
            {
                // Private messages read "speaker 对 target 说:", other messages "speaker:".
                speakerInfo.Append(message.Speaker.GetShowName() + " 对 " + message.Target.GetShowName() + " 说:");
            }
            else
            {
                speakerInfo.Append(message.Speaker.GetShowName() + ":");
            }

            return speakerInfo.ToString();
        }

        // 返回消息内容需要用到的颜色
        public static GodColor GetMessageColor(ChatMessage message)
        {
            // Pale blue by default, pale green for the player's own messages.
            GodColor color = GodColor.PALE_BLUE;
            if (message.IsMyMessage())
            {
                color = GodColor.PALE_GREEN;
            }

            return color;
        }

        // 返回消息内容
        public static string GetMessageContent(ChatMessage message)
        {
            string content = message.Content;
            if (message.IsSystemChat())
            {
                // Placeholder i takes ParamList[i], operation list i when the notice model has
                // one, and colour i, which is read without a bounds check.
                for(int i = 0; i < message.ParamList.Count; i++)
                {
                    List<string> operationParamList = new List<string>();
                    if (message.GetNoticeModel().OperationParamList.Count > i)
                    {
                        operationParamList = message.GetNoticeModel().OperationParamList[i];
                    }
                    // Replace changes every occurrence, so "{0}" used twice gets the same block
                    // both times.
                    content = content.Replace("{" + i +"}", FormatString(message.ParamList[i].ToString(), operationParamList, message.GetNoticeModel().GetColorList()[i]));
                }
            }
            else
            {
                // Non-system content goes through ShieldWordUtil instead of placeholder
                // substitution.
                content = ShieldWordUtil.ShieldWord(message.Content);
            }
            return content;
        }

        /// <summary>
        /// Builds, in order: link prefix, each operation parameter followed by '|', "]", colour
        /// prefix, colour name, "]", the text, colour suffix and link suffix. With operations a and
        /// b the middle reads "a|b|]" followed by the colour block.
        /// </summary>
        public static string FormatString(string param, List<string> operationParamList, GodColor color)
        {
            StringBuilder content = new StringBuilder();

            content.Append(GetLinkPrefix());
            for(int i = 0; i < operationParamList.Count; i++)
            {
                content.Append(operationParamList[i] + "|");
            }
            content.Append("]");

            content.Append(GetColorPrefix());
            content.Append(Enums.GetName(color));
            content.Append("]");

            content.Append(param);

            content.Append(GetColorSuffix());
            content.Append(GetLinkSuffix());

            return content.ToString();
        }

        private static string AddColor(string content, GodColor color)
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(GetColorPrefix());
            builder.Append(Enums.GetName(color));
            builder.Append("]");
            builder.Append(content);
            builder.Append(GetColorSuffix());
            return builder.ToString();
        }

        /// <summary>
        /// Reverses FormatString. Content that does not start with the link prefix is returned as a
        /// copy, with hasLink false, no operations and WHITE.
        /// </summary>
        public static string AnalyseString(string content, out bool hasLink, out List<string> operationParamList, out GodColor color)
        {
            hasLink = false;
            operationParamList = new List<string>();
            color = GodColor.WHITE;

            string param = content.Clone().ToString();
            if (content.StartsWith(GetLinkPrefix()))
            {
                int startIndex = content.IndexOf("]");
                // The first "]" closes the operation list; RemoveEmptyEntries drops the empty
                // piece after the trailing '|'.
                string[] paramList = content.Substring(GetLinkPrefix().Length, startIndex - GetLinkPrefix().Length).Split(new char[1] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string str in paramList)
                {
                    operationParamList.Add(str);
                }
                // hasLink is true only when at least one operation parameter was found.
                if (operationParamList.Count > 0)
                {
                    hasLink = true;
                }

                startIndex++;

                // The colour block lies between that "]" and the link suffix.
                string colorContent = content.Substring(startIndex, content.IndexOf(GetLinkSuffix()) - startIndex);
                startIndex = colorContent.IndexOf("]");
                // Parsed with Enums.ToEnum, the counterpart of Enums.GetName in FormatString.
                color = Enums.ToEnum<GodColor>(colorContent.Substring(GetColorPrefix().Length, startIndex - GetColorPrefix().Length));

                startIndex++;
                param = colorContent.Substring(startIndex, colorContent.IndexOf(GetColorSuffix()) - startIndex);
            }

            return param;
        }

        public static string GetPromptMessageContent(ChatMessage message)
        {
            string content = message.Content;
            for(int i = 0; i < message.ParamList.Count; i++)
            {
                // Unlike GetMessageContent, this gives each parameter an inline hexadecimal colour
                // tag closed by [-] and no link block.
                content = content.Replace("{" + i + "}", "[" + GodColors.GetColorValueBy16(message.GetNoticeModel().GetColorList()[i]) + "]" + message.ParamList[i].ToString() + "[-]");
            }

            // 需求变更，自动过滤所有换行符
            content = content.Replace("\n", string.Empty);

            return content;
        }

        public static string GetLinkPrefix()
        {
            return God.GetPValue().GetText("CHAT_LINK_PREFIX", string.Empty);
        }

        public static string GetLinkSuffix()
        {
            return God.GetPValue().GetText("CHAT_LINK_SUFFIX", string.Empty);
        }

        private static string GetColorPrefix()
        {
            return God.GetPValue().GetText("CHAT_COLOR_PREFIX", string.Empty);
        }

        private static string GetColorSuffix()
        {
            return God.GetPValue().GetText("CHAT_COLOR_SUFFIX", string.Empty);
        }
    }
}
