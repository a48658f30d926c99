/*
 * Reads the chat system notice config once, at construction, as JSON and indexes each model by its
 * text content type so that GetModel is a single dictionary lookup.
 */
using bralania.god.basal;
using LitJson;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.chat
{
    class ChatSystemNoticeModelOwner
    {
        private Dictionary<TextContentType, ChatSystemNoticeModel> modelMap = new Dictionary<TextContentType, ChatSystemNoticeModel>();

        public ChatSystemNoticeModelOwner()
        {
            Init();
        }

        private void Init()
        {
            string content = God.GetConfigText("ChatSystemNoticeConfig");
            ModelPackage<ChatSystemNoticeModel> package = JsonMapper.ToObject<ModelPackage<ChatSystemNoticeModel>>(content);
            foreach (ChatSystemNoticeModel model in package.ModelList)
            {
                // Dictionary.Add throws on a repeated content type, so a config with two entries
                // of the same type makes the constructor fail.
                modelMap.Add(model.GetTextContentType(), model);
            }
        }

        public ChatSystemNoticeModel GetModel(TextContentType type)
        {
            // A type with no entry in the config throws KeyNotFoundException instead of returning
            // null.
            return modelMap[type];
        }
    }
}
