// Stand-in for the Windows CE device's soft keyboard (Microsoft.WindowsCE.Forms.InputPanel). A
// desktop has a keyboard of its own: Enabled is kept, and nothing is drawn.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        public bool Enabled { get; set; }
    }
}
