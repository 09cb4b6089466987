using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvleLix.Tests
{
    /// <summary>
    /// Walks a window's controls the way a user sees them.
    /// </summary>
    static class Gui
    {
        public static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T)
                    yield return (T)c;
                foreach (T inner in Find<T>(c))
                    yield return inner;
            }
        }
    }
}
