namespace FenvoVel
{
    // 工作日志文件类型
    public enum LogType { Daily, Weekly, Monthly, Annually };

    // 工作日志消息类型
    public enum MsgType { Unknown, Information, Warning, Error, Success };
}
