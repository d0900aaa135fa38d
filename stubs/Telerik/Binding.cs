// Stand-in for Telerik UI for WinForms, written from this program's calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Telerik.WinControls.UI
{
    /// <summary>Reads a data source as a list of rows and the properties of its rows.</summary>
    internal static class DataBinding
    {
        public static IList GetList(object source, string member = null)
        {
            object list = source;
            IListSource listSource = list as IListSource;
            if (listSource != null)
            {
                list = listSource.GetList();
            }
            if (!string.IsNullOrEmpty(member) && list is ITypedList typed)
            {
                PropertyDescriptor pd = typed.GetItemProperties(null).Find(member, true);
                if (pd != null && list is IList rows && rows.Count > 0)
                {
                    list = pd.GetValue(rows[0]);
                }
            }
            if (list is IList l)
            {
                return l;
            }
            if (list is IEnumerable e && !(list is string))
            {
                return e.Cast<object>().ToList();
            }
            return list == null ? null : new[] { list };
        }

        public static PropertyDescriptorCollection GetProperties(object source, string member = null)
        {
            IList list = GetList(source, member);
            if (list is ITypedList typed)
            {
                return typed.GetItemProperties(null);
            }
            if (list != null && list.Count > 0 && list[0] != null)
            {
                return TypeDescriptor.GetProperties(list[0]);
            }
            if (list != null)
            {
                PropertyInfo indexer = list.GetType().GetProperties().FirstOrDefault(p => p.Name == "Item" && p.GetIndexParameters().Length == 1 && p.GetIndexParameters()[0].ParameterType == typeof(int));
                if (indexer != null && indexer.PropertyType != typeof(object))
                {
                    return TypeDescriptor.GetProperties(indexer.PropertyType);
                }
            }
            return new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        }
    }
}
