/*
 * Holds one cookie string shared by requests and replies, behind a lock so concurrent callers see
 * whole values; it starts empty, which means no cookie.
 */
namespace MelneRio.NetSec.Wcf.Evteto
{
    public class CookieJar
    {
        private readonly object _locker = new object();
        private string _cookies = "";

        public string Cookies
        {
            get
            {
                lock (this._locker)
                {
                    return this._cookies;
                }
            }
            set
            {
                lock (this._locker)
                {
                    this._cookies = value;
                }                
            }
        }
    }
}
