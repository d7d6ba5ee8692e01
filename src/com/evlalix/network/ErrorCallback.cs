/*
 * Signature for error handlers taking a numeric code, a message and a separate message-code
 * string.
 */
namespace com.evlalix.network
{
    public delegate void ErrorCallback(int code, string message, string msg_code);
}
