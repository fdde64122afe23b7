/*
 * A timestamped log message with a type; the constructors default the time to now, and with no
 * arguments they use empty text and MsgType.Unknown.
 */
using System;

namespace FenvoVel
{
    public class Msg
    {
        private DateTime datetime;
        private string text;
        private MsgType type;

        public Msg()
            : this("", MsgType.Unknown)
        {
        }

        public Msg(string t, MsgType p)
            : this(DateTime.Now, t, p)
        {
        }

        public Msg(DateTime dt, string t, MsgType p)
        {
            datetime = dt;
            type = p;
            text = t;
        }

        public DateTime Datetime
        {
            get { return datetime; }
            set { datetime = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public MsgType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Formats the timestamp in the current culture's default form, then a tab, the text and a
        /// newline; the type is left out.
        /// </summary>
        public override string ToString()
        {
            return datetime.ToString() + "\t" + text + "\n";
        }
    }
}
