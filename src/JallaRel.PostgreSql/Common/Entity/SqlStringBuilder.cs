using System.Collections.Generic;

namespace JallaRel.Common.Entity
{
    /// <summary>
    /// A piece of SQL collected from strings and other fragments; the parts are only written out
    /// when the whole statement is prepared, so symbols can still be renamed until then.
    /// </summary>
    class SqlStringBuilder : SqlFragment
    {
        private readonly List<object> parts = new List<object>();

        public void Append(object part)
        {
            parts.Add(part);
        }

        public void AppendLine()
        {
            parts.Add("\r\n");
        }

        public bool IsEmpty()
        {
            return parts.Count == 0;
        }

        public void Prepare(CommandContext context, SqlVisitorBase visitor)
        {
            foreach (object part in parts)
            {
                SqlFragment fragment = part as SqlFragment;
                if (fragment != null)
                {
                    fragment.Prepare(context, visitor);
                }
                else if (part != null)
                {
                    context.Write(part.ToString());
                }
            }
        }
    }
}
