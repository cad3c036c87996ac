/*
 * Receives ad event callbacks, keyed by ad type and event name.
 */
namespace admob {
    interface IAdmobListener {
        
        void onAdmobEvent(string adtype, string eventName, string paramString);
        
    }
}
