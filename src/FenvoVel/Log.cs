/*
 * Work log: each message is appended, as Msg.ToString gives it, to the day's file in the Log folder
 * beside the program (Log/yyyy-MM-dd.log). The file stays open between writes and is closed by
 * Dispose; a write on a new day moves on to that day's file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FenvoVel
{
    public class Log : IDisposable
    {
        private StreamWriter writer;
        private DateTime fileDate;

        public void Write(string text, MsgType type)
        {
            Msg msg = new Msg(text, type);
            if (writer == null || fileDate != msg.Datetime.Date)
            {
                Dispose();
                string dir = Path.Combine(Application.StartupPath, "Log");
                Directory.CreateDirectory(dir);
                fileDate = msg.Datetime.Date;
                FileStream file = new FileStream(Path.Combine(dir, fileDate.ToString("yyyy-MM-dd") + ".log"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                writer = new StreamWriter(file, new UTF8Encoding(false));
            }
            writer.Write(msg.ToString());
            writer.Flush();
        }

        public void Dispose()
        {
            if (writer != null)
            {
                writer.Dispose();
                writer = null;
            }
        }
    }
}
