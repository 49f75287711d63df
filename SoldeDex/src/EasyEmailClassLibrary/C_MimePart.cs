using System;
using System.Collections.Generic;

namespace EasyEmailClassLibrary
{
    /// <summary>The headers of one MIME entity, keyed by their lower-case names (first one of a name wins).</summary>
    public class C_MimePart
    {
        public Dictionary<string, C_Content> Content { get; } = new Dictionary<string, C_Content>();

        internal void Add(string name, string value)
        {
            string key = name.ToLowerInvariant();
            if (!Content.ContainsKey(key)) Content.Add(key, new C_Content(name, value));
        }

        /// <summary>The decoded header value, or null when the part has no such header.</summary>
        public string GetContentValue(string name, bool caseSensitive)
        {
            C_Content content;
            return Content.TryGetValue(caseSensitive ? name : name.ToLowerInvariant(), out content) ? content.Value : null;
        }

        public class C_Content
        {
            public C_Content(string name, string value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; }
            public string Value { get; }
        }
    }
}
