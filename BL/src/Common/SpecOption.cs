/*
 * Models one selectable option of a spec and an ordered collection of such options. SpecOption's
 * display text is loaded lazily by id from CommonShared.GetString. Its validity, in-effect state,
 * invalid reason and owning spec are plain settable values, and only ValueStr and Description
 * compute anything. SpecOptionSet passes every list operation to a private List, so order is
 * insertion order and lookups rely on each item's Equals.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Shared;


namespace BL.Common
{
    /// <summary>
    /// One option of a spec. When SpecOutRuleEngine forces a value, it picks among options by
    /// isValid and ValueId.
    /// </summary>
    public class SpecOption : ISpecOption
    {
        #region Variables

        int valueId;
        int priceSimilarToValueId;
        int descriptionStringID;
        string descriptionString;
        string valueStr;
        string _ShortPrintDesc;
        string _DrawingShortPrintDesc;
        /// <summary>
        /// Each of these flags is set only after a successful GetString call, so a failed lookup
        /// yields an empty string for that read and is tried again on the next read. Nothing resets
        /// them when ValueId or DescStrID changes later, so the cached text stays as first loaded.
        /// </summary>
        bool isValueStrLoaded;
        bool isDescStrLoaded;
        string _ImageSource;
        bool isvalid;
        bool isIneffect;
        ISpec _Spec;
        CommonShared.SpecOptionInvalidReason _InvalidReason;
        string _toolTip;

        #endregion

        #region properties

        public ISpec Spec
        {
            get { return _Spec; }
            set { _Spec = value; }
        }

        public CommonShared.SpecOptionInvalidReason InvalidReason
        {
            get { return _InvalidReason; }
            set { _InvalidReason = value; }
        }

        public string toolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; }
        }

        public bool isValid
        {
            get { return isvalid; }
            set { isvalid = value; }
        }

        public bool isInEffect
        {
            get { return isIneffect; }
            set { isIneffect = value; }
        }
        public int ValueId
        {
            get { return valueId; }
            set { valueId = value; }
        }

        public int PriceSimilarToValueId
        {
            get { return priceSimilarToValueId; }
            set { priceSimilarToValueId = value; }
        }

        public int DescStrID
        {
            get { return descriptionStringID; }
            set { descriptionStringID = value; }
        }

        /// <summary>
        /// Other decides how ValueStr is produced. Null uses the cached lookup of ValueId. Empty
        /// repeats the lookup on every read without caching. Any other text is returned as the
        /// value itself.
        /// </summary>
        public string Other
        {
            get;
            set;
        }

        public string ValueStr
        {
            // The getter stores its result in valueStr before returning, so a value given to the
            // setter survives only when Other is null and the text is already loaded. Example:
            // with Other null, setting ValueStr to "X" before any read has no lasting effect,
            // because the next read returns GetString(ValueId).
            get
            {
                if (Other == null)
                {
                    if (!isValueStrLoaded)
                    {
                        try
                        {
                            valueStr = CommonShared.GetString(valueId);
                            isValueStrLoaded = true;
                        }
                        catch (Exception)
                        {
                            valueStr = string.Empty;
                        }
                    }
                }
                else if (Other == string.Empty)
                {
                    try
                    {
                        valueStr = CommonShared.GetString(valueId);
                    }
                    catch (Exception)
                    {
                        valueStr = string.Empty;
                    }
                }
                else if (Other != null && Other != string.Empty)
                {
                    valueStr = Other;
                }
                return valueStr;
            }
            set
            {
                valueStr = value;
            }
        }


        public string Description
        {
            // Follows the same lazy pattern as ValueStr, without the Other override. A value set
            // before the first successful read is replaced by the lookup of DescStrID.
            get
            {
                if (!isDescStrLoaded)
                {
                    try
                    {
                        descriptionString = CommonShared.GetString(descriptionStringID);
                        isDescStrLoaded = true;
                    }
                    catch (Exception)
                    {
                        descriptionString = string.Empty;
                    }
                }
                return descriptionString;
            }
            set
            {
                descriptionString = value;
            }
        }

        public string ImageSource
        {
            get
            {
                return _ImageSource;
            }
            set
            {
                _ImageSource = value;
            }
        }

        public string ShortPrintDesc
        {
            get { return _ShortPrintDesc; }
            set { _ShortPrintDesc = value; }
        }

        public string DrawingShortPrintDesc
        {
            get { return _DrawingShortPrintDesc; }
            set { _DrawingShortPrintDesc = value; }
        }

        /// <summary>
        /// Starts as an empty string, so readers get empty rather than null until something else is
        /// assigned.
        /// </summary>
        private string _InvalidReasonDetails = string.Empty;
        public string InvalidReasonDetails
        {
            get
            {
                return _InvalidReasonDetails;
            }
            set
            {
                _InvalidReasonDetails = value;
            }
        }

        #endregion

    }

    /// <summary>
    /// Contains, IndexOf and Remove compare with Equals. SpecOption does not override it, so for
    /// SpecOption items they match only the same instance, not an option with equal fields.
    /// </summary>
    public class SpecOptionSet : ISpecOptionSet
    {

        public void dumymethod() { }
        #region methods

        public IEnumerator<ISpecOption> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        public void Add(ISpecOption item)
        {
            list.Add(item);
        }

        public void Clear()
        {
            list.Clear();
        }

        public bool Contains(ISpecOption item)
        {
            return list.Contains(item);
        }

        public void CopyTo(ISpecOption[] array, int arrayIndex)
        {
            list.CopyTo(array, arrayIndex);
        }

        public bool Remove(ISpecOption item)
        {
            return list.Remove(item);
        }

        public int Count
        {
            get { return list.Count; }
        }

        public bool IsReadOnly
        {
            // Always false, because the backing field is a List, which reports itself as writable.
            get { return list.IsReadOnly; }
        }

        public int IndexOf(ISpecOption item)
        {
            return list.IndexOf(item);
        }

        public void Insert(int index, ISpecOption item)
        {
            list.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        /// <summary>
        /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the underlying
        /// List.
        /// </summary>
        public ISpecOption this[int index]
        {
            get { return list[index]; }
            set { list[index] = value; }
        }

        #endregion
        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }

        private readonly IList<ISpecOption> list = new List<ISpecOption>();
    }


}
