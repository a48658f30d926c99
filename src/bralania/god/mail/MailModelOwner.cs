/*
 * Loads every mail text model once, from the MailModelConfig JSON at construction, and keys each
 * by its text content type for lookup by Mail.
 */
using System.Collections.Generic;
using bralania.god.basal;
using LitJson;


namespace bralania.god.mail
{
    class MailModelOwner
    {
        private Dictionary<TextContentType, MailModel> modelMap = new Dictionary<TextContentType, MailModel>();

        public MailModelOwner()
        {
            Init();
        }

        void Init()
        {
            string modelconfig = God.GetConfigText("MailModelConfig");
            ModelPackage<MailModel> mp = JsonMapper.ToObject<ModelPackage<MailModel>>(modelconfig);
            // Dictionary.Add throws on a duplicate content type, so the config must list each type
            // once.
            foreach (MailModel model in mp.ModelList)
                modelMap.Add(model.GetTextContentType(), model);
        }

        public MailModel GetModel(TextContentType type)
        {
            // Throws KeyNotFoundException for a type that has no model.
            return modelMap[type];
        }
    }
}
