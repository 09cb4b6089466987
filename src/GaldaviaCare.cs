/*
 * Fills WinForms combo boxes with country, reseller and region entries read from the FsutpDll list
 * functions, and passes registration data through to the DLL. Each list method clears its box,
 * calls the list function for a count, then fetches entries by index from 0 to count minus one.
 * Each entry becomes a ComboBoxCodeNamePair, and the box shows its Name. Countries and resellers
 * carry a numeric code. Regions carry a name and text instead, with Code left at 0.
 */
using System.Windows.Forms;

namespace EvleLix
{
    /// <summary>
    /// Combo box item that keeps an identifier next to its display name. Code is used by country
    /// and reseller entries, Text by region entries.
    /// </summary>
    public class ComboBoxCodeNamePair
    {
        public int Code;		
        public string Name;
        public string Text;

        public ComboBoxCodeNamePair(int code, string name)
        {
            this.Code = code;
            this.Name = name;
            this.Text = "";
        }

        public ComboBoxCodeNamePair(string name, string text)
        {
            this.Code = 0;
            this.Name = name;
            this.Text = text;
        }

        /// <summary>
        /// The combo box displays an item by calling ToString, so only Name is visible to the user.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }

    public class GaldaviaCare
    {

        /// <summary>
        /// 获取国家列表
        /// </summary>
        public static int GetCountryList(ComboBox cb)
        {
            cb.Items.Clear();
            // The count is taken before any entry is read, and it bounds the index loop below.
            int count = FsutpDll.FsutpFcaGetCountryList();
            if (count <= 0)
            {
                // For zero or a negative result the box stays empty and the value goes back
                // unchanged to the caller.
                return count;
            }
            FsFcaListItem item;
            for (int i = 0; i < count; ++i)
            {
                // Entries whose fetch returns a negative value are skipped. The box can then hold
                // fewer items than the count this method returns.
                if (FsutpDll.FsutpFcaGetCountry(i, out item) >= 0)
                {
                    cb.Items.Add(new ComboBoxCodeNamePair(item.Code, item.Name));
                }
            }
            return count;
        }

        /// <summary>
        /// 获取供应商列表
        /// </summary>
        public static int GetResellerList(int countryCode, ComboBox cb)
        {
            cb.Items.Clear();
            int count = FsutpDll.FsutpFcaGetResellerList(countryCode);
            if (count <= 0)
            {
                return count;
            }
            FsFcaListItem item;
            for (int i = 0; i < count; ++i)
            {
                if (FsutpDll.FsutpFcaGetReseller(i, out item) >= 0)
                {
                    cb.Items.Add(new ComboBoxCodeNamePair(item.Code, item.Name));
                }
            }
            return count;
        }

        /// <summary>
        /// 获取地区列表
        /// </summary>
        public static int GetRegionList(int countryCode, ComboBox cb)
        {
            cb.Items.Clear();
            int count = FsutpDll.FsutpFcaGetRegionList(countryCode);
            if (count <= 0)
            {
                return count;
            }
            FsFcaListItem item;
            for (int i = 0; i < count; ++i)
            {
                if (FsutpDll.FsutpFcaGetRegion(i, out item) >= 0)
                {
                    // Regions use the name/text constructor, so their Code is 0 and cannot
                    // identify them.
                    cb.Items.Add(new ComboBoxCodeNamePair(item.Name, item.Text));
                }
            }
            return count;
        }

        /// <summary>
        /// 注册
        /// </summary>
        public static int Register(ref FsFcaRegistrationInfo info)
        {
            // Because info is passed by ref, the DLL call can write back into the caller's
            // structure.
            return FsutpDll.FsutpFcaRegister(ref info);
        }
    }
}
