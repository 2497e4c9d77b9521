// Stands in for the reader SDK's frame codec: the JSON-line encoding shared by GClient and the reader stand-in.
using System;
using DrataVel.Reader.Api.Protocol.Gx;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrataVel.Reader.Api.DAL
{
    /// <summary>Builds and reads the lines described at the top of GClient.cs.</summary>
    public static class Wire
    {
        public static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            ObjectCreationHandling = ObjectCreationHandling.Replace
        });

        /// <summary>A request or a reply: {"id":N,"type":"MsgXxx","body":{...}} (no line end).</summary>
        public static string Frame(long id, Message msg)
        {
            return Envelope(id, msg).ToString(Formatting.None);
        }

        public static JObject Envelope(long id, Message msg)
        {
            return Envelope(id, msg.GetType().Name, JObject.FromObject(msg, Serializer));
        }

        public static JObject Envelope(JToken id, string type, JToken body)
        {
            return new JObject { ["id"] = id, ["type"] = type, ["body"] = body };
        }

        /// <summary>A pushed report: {"event":"OnEncapedTagEpcLog","body":{...}}; body is left out when payload is null.</summary>
        public static string Event(string name, object payload)
        {
            JObject o = new JObject { ["event"] = name };
            if (payload != null)
            {
                o["body"] = JToken.FromObject(payload, Serializer);
            }
            return o.ToString(Formatting.None);
        }

        public static JObject Parse(string line)
        {
            return JObject.Parse(line);
        }

        /// <summary>A new message of the named type (simple class name), or null if there is none.</summary>
        public static Message NewMessage(string type)
        {
            Type t = typeof(Message).Assembly.GetType(typeof(Message).Namespace + "." + type);
            return t != null && !t.IsAbstract && typeof(Message).IsAssignableFrom(t) ? (Message)Activator.CreateInstance(t) : null;
        }

        /// <summary>Copies the values of a body onto an existing object.</summary>
        public static void Fill(JToken body, object target)
        {
            if (body is JObject o)
            {
                using (JsonReader r = o.CreateReader())
                {
                    Serializer.Populate(r, target);
                }
            }
        }

        /// <summary>A body read as the given type (a new, empty object when there is no body).</summary>
        public static object Read(JToken body, Type type)
        {
            return body == null || body.Type == JTokenType.Null ? Activator.CreateInstance(type) : body.ToObject(type, Serializer);
        }
    }
}
