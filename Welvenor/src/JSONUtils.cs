/*
 * Turns a string into a double-quoted JSON string literal, escaping backslash, quote and control
 * characters; null and empty input both give two quotes with nothing between them.
 */
using System.Text;

namespace Welvenor
{
    public sealed class JSONUtils
    {

        public static string Enquote(string s)
        {
            if (s == null || s.Length == 0)
            {
                return "\"\"";
            }
            char c;
            int i;
            int len = s.Length;
            // The four extra slots cover the two quotes plus a few escapes; the builder grows
            // beyond this as needed.
            StringBuilder sb = new StringBuilder(len + 4);
            string t;

            sb.Append('"');
            for (i = 0; i < len; i++)
            {
                c = s[i];
                if ((c == '\\') || (c == '"'))
                {
                    sb.Append('\\');
                    sb.Append(c);
                }
                else if (c == '\b')
                    sb.Append("\\b");
                else if (c == '\t')
                    sb.Append("\\t");
                else if (c == '\n')
                    sb.Append("\\n");
                else if (c == '\f')
                    sb.Append("\\f");
                else if (c == '\r')
                    sb.Append("\\r");
                else
                {
                    if (c < ' ' || c == '>')
                    {
                        t = "000" + ((int)c).ToString("x");
                        sb.Append("\\u" + t.Substring(t.Length - 4));
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
            }
            sb.Append('"');
            return sb.ToString();
        }

    }

}
