/*
 * Named list type for UpnpSearcher objects, with no behavior beyond List.
 */
using System.Collections.Generic;

namespace EvleLix.UPnP
{
    class UpnpSearcherList : List<UpnpSearcher>
    {
        public UpnpSearcherList() : base() { }
    }
}
