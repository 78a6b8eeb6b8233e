// Stand-in for the Windows Media Player ActiveX control (AxWMPLib). Mono's AxHost does not work,
// so this is a plain control that keeps its OcxState and shows nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
