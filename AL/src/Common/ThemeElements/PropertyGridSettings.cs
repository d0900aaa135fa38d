/*
 * Holds two string-keyed dictionaries for property-grid use; both stay null until assigned.
 */
using System.Collections.Generic;

namespace AL.Common.ThemeElements
{
    public class PropertyGridSettings
    {
        public Dictionary<string, string> categoryNames;
        public Dictionary<string, object> enumTypes;
    }
}
