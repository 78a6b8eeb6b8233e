// Stand-in for the Windows Media Player COM interop (WMPLib). There is no COM under Mono, so
// setting URL does not play the file: it writes one line naming it to standard output.
using System;

namespace WMPLib
{
    public interface WindowsMediaPlayer
    {
        string URL { get; set; }
    }

    public class WindowsMediaPlayerClass : WindowsMediaPlayer
    {
        private string url;

        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                Console.WriteLine("WMPLib: playing " + value);
            }
        }
    }
}
