/*
 * The output profiles read from profile\*.xml (Customize): a profile's name with its config items,
 * each item's attributes, texts and list of name/value choices.
 */
using System.Collections.Generic;

namespace ProFile.Controls
{
    public static class ProfilesForm
    {
        public class ProfileIcon
        {
            public string Name;
            public List<TagConfigItem> CusConfigList;
        }

        public class TagConfigItem
        {
            public string name;
            public string group;
            public string displayType;
            public string valueType;
            public string labels;
            public string desc;
            public string defaultValue;
            public int readyOnly;
            public List<TListItem> ListItems;
        }

        public class TListItem
        {
            public string m_strName;
            public string m_strValue;
        }
    }
}
