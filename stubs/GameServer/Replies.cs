// Stands in for the game's servers: the replies file, the run's input. "game" maps an operation id
// to {"result", "type", "body"}: the result code and the reply DTO with its field values (nested DTOs
// and lists as JSON objects and arrays; a key names the DTO's property, e.g. "playerID" for the field
// __playerID__). Where one operation serves several kinds, an entry may also be keyed
// "<op> <param>=<value>": it answers the requests whose parameter holds that value. <param> is the
// parameter's index in the request's parameter list, followed by ".<name>" for a property of a DTO
// parameter (".<n>" for the n-th item of a list), e.g. "104201 0=2" (shop type 2),
// "102308 0.battlefieldID=2" or "103905 0.goodsList.0.goodsID=1037000104"; a request that no such
// entry matches gets the plain "<op>" entry. "access" maps an access route to {"result", "body"}.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using bralania.core;
using dto;
using LitJson;

namespace GameServer
{
    public class Replies
    {
        public const int SUCCEED = 100;

        private JsonData game;
        private JsonData access;
        private Dictionary<string, Type> dtoTypes = new Dictionary<string, Type>();

        public static Replies Load(string path)
        {
            var root = JsonMapper.ToObject(File.ReadAllText(path));
            var replies = new Replies();
            replies.game = Member(root, "game");
            replies.access = Member(root, "access");
            // The same registrations as the client's SystemConfig, but for the request side.
            MessageMapping.RegistType(typeof(IncomingRequest), null);
            DTORegistration.Init();
            foreach (Type type in DTORegistration.GetDTOTypes())
            {
                MessageMapping.RegistType(type, null);
                replies.dtoTypes[type.Name] = type;
            }
            return replies;
        }

        private static JsonData Member(JsonData obj, string key)
        {
            return obj != null && obj.IsObject && ((IDictionary)obj).Contains(key) ? obj[key] : null;
        }

        /// <summary>
        /// The reply to a request: its result code and its body DTO (null when none); null when the
        /// file holds no entry for the request.
        /// </summary>
        public OutgoingResponse Reply(IncomingRequest request)
        {
            var response = new OutgoingResponse();
            response.HandlerID = request.HandlerID;
            response.Result = SUCCEED;
            var entry = ByParam(request) ?? Member(game, request.HandlerID.ToString());
            if (entry == null)
            {
                return null;
            }
            var result = Member(entry, "result");
            if (result != null)
            {
                response.Result = (int)result;
            }
            var type = Member(entry, "type");
            if (type != null)
            {
                response.Body = ToValue(Member(entry, "body"), dtoTypes[(string)type]);
            }
            return response;
        }

        /// <summary>The entry keyed by the request's operation and the value one of its parameters holds.</summary>
        private JsonData ByParam(IncomingRequest request)
        {
            string prefix = request.HandlerID + " ";
            foreach (string key in ((IDictionary)game).Keys)
            {
                int equals = key.IndexOf('=');
                if (!key.StartsWith(prefix) || equals < 0)
                {
                    continue;
                }
                string[] path = key.Substring(prefix.Length, equals - prefix.Length).Split('.');
                int index = int.Parse(path[0]);
                object value = request.ParamList != null && index < request.ParamList.Count ? request.ParamList[index] : null;
                for (int i = 1; i < path.Length && value != null; i++)
                {
                    int item;
                    if (value is IList && int.TryParse(path[i], out item))
                    {
                        value = item < ((IList)value).Count ? ((IList)value)[item] : null;
                        continue;
                    }
                    var field = value.GetType().GetField("__" + path[i] + "__", BindingFlags.Public | BindingFlags.Instance);
                    value = field == null ? null : field.GetValue(value);
                }
                if (value != null && string.Equals(Convert.ToString(value, CultureInfo.InvariantCulture), key.Substring(equals + 1), StringComparison.OrdinalIgnoreCase))
                {
                    return game[key];
                }
            }
            return null;
        }

        /// <summary>The access route's answer, as {"result", "body"} JSON text.</summary>
        public JsonData Access(string route)
        {
            var entry = Member(access, route);
            if (entry == null)
            {
                entry = new JsonData();
                entry["result"] = SUCCEED;
            }
            return JsonMapper.ToObject(entry.ToJson());
        }

        public object ToValue(JsonData json, Type type)
        {
            if (json == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                var itemType = type.GetGenericArguments()[0];
                for (int i = 0; i < json.Count; i++)
                {
                    list.Add(ToValue(json[i], itemType));
                }
                return list;
            }
            if (json.IsObject)
            {
                var obj = Activator.CreateInstance(type);
                foreach (string key in ((IDictionary)json).Keys)
                {
                    var field = type.GetField("__" + key + "__", BindingFlags.Public | BindingFlags.Instance);
                    if (field == null)
                    {
                        throw new ArgumentException(type.Name + " has no field " + key);
                    }
                    field.SetValue(obj, ToValue(json[key], field.FieldType));
                }
                return obj;
            }
            object scalar;
            if (json.IsString) scalar = (string)json;
            else if (json.IsBoolean) scalar = (bool)json;
            else if (json.IsInt) scalar = (int)json;
            else if (json.IsLong) scalar = (long)json;
            else scalar = (double)json;
            return Convert.ChangeType(scalar, type, CultureInfo.InvariantCulture);
        }
    }
}
