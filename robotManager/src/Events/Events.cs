using System.ComponentModel;

namespace robotManager.Events
{
    public delegate void SimpleHandler();
    public delegate void StringHandler(string value);
    public delegate void StringCancelableHandler(string value, CancelEventArgs cancelable);

    public static class Events
    {
        /// <summary>
        /// Asks every event holder to drop its subscribers (on a product's stop).
        /// </summary>
        public static event SimpleHandler OnEventsClearRequest;

        public static void ClearEventsRequest()
        {
            var handler = OnEventsClearRequest;
            if (handler != null)
                handler();
        }
    }
}
