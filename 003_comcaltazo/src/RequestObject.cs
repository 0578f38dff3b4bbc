/*
 * RequestObject
 */

namespace com.caltazo
{
    /// <summary>
    /// Base of the request models; each request declares its own fields.
    /// </summary>
    public class RequestObject
    {
    }
}
