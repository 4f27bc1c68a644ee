using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using SupervisionTool.ConfigFiles;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// Loaders of the data files under Config/ that fill the shared lists of ConfigFiles: the
    /// combo box items and device types of the display language (file names set by
    /// LanguageCommon.SetFilePath), the list header styles of that language, and the input styles,
    /// which are the same for every language.
    /// </summary>
    public static partial class SSCommon
    {
        /// <summary>
        /// Input style file (not language dependent): one INPUTSTYLE element per input key.
        /// </summary>
        public static string g_FileInputStyle = "\\InputStyle.XML";

        /// <summary>
        /// Fills the lists and dictionaries of ComboBoxItems from the combo items file of the
        /// display language. Each ITEM element names its list in LIST (a field name of
        /// ComboBoxItems); dictionaries take KEY and TEXT, lists take TEXT in file order.
        /// </summary>
        /// <returns>true when the file was read, false when it is missing</returns>
        public static bool IsComboBoxItemsFileLoad()
        {
            // A language change replaces every list, so no item of the former language is left.
            ComboBoxItems.AllClear();

            return ReadConfigElements(g_FileComboItems, "ITEM", reader =>
            {
                string key = reader.GetAttribute("KEY");
                string text = reader.GetAttribute("TEXT") ?? string.Empty;

                switch (reader.GetAttribute("LIST"))
                {
                    case "RecordTypes": ComboBoxItems.RecordTypes[key] = text; break;
                    case "DeviceTypes": ComboBoxItems.DeviceTypes[key] = text; break;
                    case "WatchDay": ComboBoxItems.WatchDay[key] = text; break;
                    case "IPAddressVersion": ComboBoxItems.IPAddressVersion[key] = text; break;
                    case "MonthPeriod": ComboBoxItems.MonthPeriod.Add(text); break;
                    case "DayPeriod": ComboBoxItems.DayPeriod.Add(text); break;
                    case "HourPeriod": ComboBoxItems.HourPeriod.Add(text); break;
                    case "MinutePeriod": ComboBoxItems.MinutePeriod.Add(text); break;
                    case "WatchCycleTime": ComboBoxItems.WatchCycleTime.Add(text); break;
                    case "WatchCycleTime2": ComboBoxItems.WatchCycleTime2.Add(text); break;
                    case "MailValidOrInvalid": ComboBoxItems.MailValidOrInvalid.Add(text); break;
                    case "SysSettingTransMethod": ComboBoxItems.SysSettingTransMethod.Add(text); break;
                    default:
                        WriteLog("Error::SSCommon::IsComboBoxItemsFileLoad::LIST=[" + reader.GetAttribute("LIST") + "] Nothing");
                        break;
                }
            });
        }

        /// <summary>
        /// Fills MainDataList.DeviceTypes from the device type file of the display language, one
        /// DEVICETYPE element per type, keyed by KEYNAME (the BI_DEVICE_TYPE value of the terminal
        /// files). PRODUCTCODE is DeviceTypeData.PRODUCTCODE_IX ("0") or PRODUCTCODE_NEWIX ("1").
        /// </summary>
        /// <returns>true when the file was read, false when it is missing</returns>
        public static bool IsDeviceTypeSettingFileLoad()
        {
            return ReadConfigElements(g_FileDeviceType, "DEVICETYPE", reader =>
            {
                DeviceTypeData data = new DeviceTypeData();
                data.KeyName = reader.GetAttribute("KEYNAME");
                data.TypeName = reader.GetAttribute("TYPENAME");
                data.ProductCode = reader.GetAttribute("PRODUCTCODE");
                data.TroublePattern = reader.GetAttribute("TROUBLEPATTERN");
                data.RecordingPattern = reader.GetAttribute("RECORDINGPATTERN");
                data.SettingData = reader.GetAttribute("SETTINGDATA") ?? string.Empty;
                MainDataList.DeviceTypes[data.KeyName] = data;
            });
        }

        /// <summary>
        /// Fills MainDataList.InputStyle from the input style file, one INPUTSTYLE element per key
        /// (KEYNAME). DATATYPE names a pattern of InputStyleList.DataTypeList; a missing number
        /// stays -1 (no limit) and a missing flag stays false.
        /// </summary>
        /// <returns>true when the file was read, false when it is missing</returns>
        public static bool IsInputStyleFileLoad()
        {
            MainDataList.InputStyle = new Dictionary<string, InputStyleList>();

            return ReadConfigElements(g_FileInputStyle, "INPUTSTYLE", reader =>
            {
                InputStyleList style = new InputStyleList();
                style.DataType = reader.GetAttribute("DATATYPE") ?? string.Empty;
                style.MaxLength = AttributeInt(reader, "MAXLENGTH");
                style.MinLength = AttributeInt(reader, "MINLENGTH");
                style.MaxInput = AttributeInt(reader, "MAXINPUT");
                style.MinInput = AttributeInt(reader, "MININPUT");
                style.InputRequired = AttributeBool(reader, "REQUIRED", false);
                style.CanCopy = AttributeBool(reader, "CANCOPY", false);
                style.Consistency = AttributeBool(reader, "CONSISTENCY", false);
                style.Duplicate = AttributeBool(reader, "DUPLICATE", false);
                style.ItemFlag = reader.GetAttribute("ITEMFLAG") ?? style.ItemFlag;
                MainDataList.InputStyle[reader.GetAttribute("KEYNAME")] = style;
            });
        }

        /// <summary>
        /// Fills MainDataList.HeaderStyles, in file order, from the list header style file of the
        /// display language: one HEADERSTYLE element per grid column with KEYNAME, WIDTH, VISIBLE,
        /// EDIT and INDISPENSABLE.
        /// </summary>
        /// <returns>true when the file was read, false when it is missing</returns>
        public static bool IsListHeaderStyleFileLoad()
        {
            MainDataList.HeaderStyles = new Dictionary<string, ListHeaderStyle>();

            return ReadConfigElements(g_FileHeaderStyleList, "HEADERSTYLE", reader =>
            {
                ListHeaderStyle style = new ListHeaderStyle();
                style.KeyName = reader.GetAttribute("KEYNAME");
                int width = AttributeInt(reader, "WIDTH");
                if (width > -1)
                {
                    style.Width = width;
                }
                style.Visible = AttributeBool(reader, "VISIBLE", style.Visible);
                style.Edit = AttributeBool(reader, "EDIT", style.Edit);
                style.Indispensable = AttributeBool(reader, "INDISPENSABLE", style.Indispensable);
                MainDataList.HeaderStyles[style.KeyName] = style;
            });
        }

        /// <summary>
        /// Reads Config + fileName (decoded with g_FileFormatEncoding, like the caption files) and
        /// hands every element named elementName that has attributes to readElement.
        /// </summary>
        /// <returns>true when the file was read, false when it is missing</returns>
        internal static bool ReadConfigElements(string fileName, string elementName, Action<XmlReader> readElement)
        {
            string filePath = LocalPath(ConfigDirectory() + fileName);
            if (!File.Exists(filePath))
            {
                WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + filePath + "]");
                return false;
            }

            using (StreamReader fileStream = new StreamReader(filePath, g_FileFormatEncoding))
            using (XmlReader reader = XmlReader.Create(fileStream))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.LocalName == elementName && reader.HasAttributes)
                    {
                        readElement(reader);
                    }
                }
            }

            return true;
        }

        /// <summary>An integer attribute, or -1 when it is missing or not a number.</summary>
        private static int AttributeInt(XmlReader reader, string name)
        {
            int value;
            return int.TryParse(reader.GetAttribute(name), out value) ? value : -1;
        }

        /// <summary>A flag attribute ("1" or "true"), or defaultValue when it is missing.</summary>
        private static bool AttributeBool(XmlReader reader, string name, bool defaultValue)
        {
            string value = reader.GetAttribute(name);
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }
            return IsFlagOn(value);
        }
    }
}
