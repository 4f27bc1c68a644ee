using System.Collections.Generic;
using System.Drawing;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// Shared constant values: the culture names of the two Chinese scripts, the IPv4 host
    /// addresses that are never accepted, and the colours of editable, read-only and edited
    /// fields and grids.
    /// </summary>
    public static class SSConst
    {
        /// <summary>
        /// Lowercased culture names that select Traditional Chinese (language code "6").
        /// Program compares CultureInfo.CurrentCulture.Name.ToLower() against this list.
        /// </summary>
        public static readonly List<string> LOCALE_ID_ZHT = new List<string>()
        {
            "zh-tw", "zh-hk", "zh-mo", "zh-hant", "zh-hant-tw", "zh-hant-hk", "zh-hant-mo", "zh-cht"
        };

        /// <summary>
        /// Lowercased culture names that select Simplified Chinese (language code "7").
        /// </summary>
        public static readonly List<string> LOCALE_ID_ZHC = new List<string>()
        {
            "zh", "zh-cn", "zh-sg", "zh-hans", "zh-hans-cn", "zh-hans-sg", "zh-chs"
        };

        /// <summary>
        /// IPv4 addresses never accepted as a host address: the "this host" and limited
        /// broadcast addresses, written in full.
        /// </summary>
        public static readonly List<string> aryErrorIPv4 = new List<string>()
        {
            "0.0.0.0", "255.255.255.255"
        };

        /// <summary>Back colour of a field the user can edit.</summary>
        public static readonly Color m_ColorEditable = Color.FromArgb(255, 255, 255);

        /// <summary>Back colour of a field or grid cell the user cannot edit.</summary>
        public static readonly Color m_ColorUnEditable = Color.FromArgb(224, 224, 224);

        /// <summary>Back colour of a grid cell changed by the user and not yet saved.</summary>
        public static readonly Color m_ColorEdit = Color.FromArgb(255, 255, 192);

        /// <summary>Back colour of the empty area of a grid.</summary>
        public static readonly Color m_GridBackColor = Color.FromArgb(240, 240, 240);

        /// <summary>Back colour of the selected (focused) grid cell.</summary>
        public static readonly Color m_GridSelect = Color.FromArgb(204, 232, 255);
    }
}
