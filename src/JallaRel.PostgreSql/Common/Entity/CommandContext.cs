using System;
using System.Text;

namespace JallaRel.Common.Entity
{
    /// <summary>
    /// The rendering context: fragments write their text into the StringBuilder it wraps.
    /// </summary>
    class CommandContext : IDisposable
    {
        private StringBuilder builder;

        public CommandContext(StringBuilder builder)
        {
            this.builder = builder;
        }

        public void Write(string text)
        {
            builder.Append(text);
        }

        public void WriteLine()
        {
            builder.Append("\r\n");
        }

        /// <summary>
        /// Gives a name not yet in the used set: the name itself if free, else the name followed by
        /// the next free number, which is then recorded as used. Example: "c" taken gives "c1".
        /// </summary>
        internal static string MakeUnique(System.Collections.Generic.Dictionary<string, int> used, string name)
        {
            int index;
            if (!used.TryGetValue(name, out index))
            {
                used[name] = 0;
                return name;
            }
            string newName;
            do
            {
                index++;
                newName = name + index.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            while (used.ContainsKey(newName));
            used[name] = index;
            used[newName] = 0;
            return newName;
        }

        public void Dispose()
        {
            builder = null;
        }
    }
}
