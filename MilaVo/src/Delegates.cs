/*
 * Delegate signatures for callbacks: one with no arguments, others carrying a message string, a
 * user id with a MsgType, or a bool flag.
 */
namespace MilaVo
{
    public delegate void BoastThreadHandler();

    public delegate void ConvertDataHandler(string message);

    public delegate void NewMessageHandler(string message, string userId, MsgType type);

    public delegate void SetStatusHandler(string str);

    public delegate void SetStatusHideHandler(bool isVisable);

    public delegate void ThreadWork(string message, string user);
}
