/*
 * Holds the ordered specs of a line item together with the configuration table and view that
 * SpecOutRuleEngine fills and filters. AllowConfigurationTableRebuild starts true, so the first
 * BuildConfigDatatable run creates the table, and that method then clears the flag. List members
 * delegate to a private List, and a second indexer finds a spec by attribute alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Shared;
using RuleEngine;
using BL.CPQ;

namespace BL.Common
{
    public class SpecSet : ISpecSet
    {
        #region properties

        public BL.CPQ.LineItemBL LineItemBL;

        private bool _AllowConfigurationTableRebuild;
        /// <summary>
        /// when this property is set  to true it force the application to rebuild the datatable that is used to record 
        /// rules evaluations.
        /// </summary>
        public bool AllowConfigurationTableRebuild
        {
            get { return this._AllowConfigurationTableRebuild; }
            set { this._AllowConfigurationTableRebuild = value; }
        }

        /// <summary>
        /// Starts null, and is created and filled by SpecOutRuleEngine.BuildConfigDatatable while
        /// rebuilds are allowed.
        /// </summary>
        private System.Data.DataTable _dtConfiguration;
        public System.Data.DataTable dtConfiguration
        {
            get { return this._dtConfiguration; }
            set { this._dtConfiguration = value; }
        }

        /// <summary>
        /// View over dtConfiguration whose RowFilter EvaluateSpecOutRule replaces for each rule.
        /// Starts null.
        /// </summary>
        private System.Data.DataView _dvConfiguration;
        public System.Data.DataView dvConfiguration
        {
            get { return this._dvConfiguration; }
            set { this._dvConfiguration = value; }
        }


        private bool _IsConflictManagement;
        public bool IsConflictManagement
        {
            get { return this._IsConflictManagement; }
            set { this._IsConflictManagement = value; }
        }

        /// <summary>
        /// The setter casts, so assigning an ILineItemBL that is not a LineItemBL throws
        /// InvalidCastException, while null is stored as null.
        /// </summary>
        public ILineItemBL ILineItemBL
        {
            get
            {
                return LineItemBL;
            }
            set
            {
                LineItemBL = ((BL.CPQ.LineItemBL)value);
            }
        }

        private System.Data.DataTable _dtSpecOutRuleSet;
        public System.Data.DataTable dtSpecOutRuleSet
        {
            get { return this._dtSpecOutRuleSet; }
            set { this._dtSpecOutRuleSet = value; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Rebuild starts true so that the first BuildConfigDatatable call creates the table.
        /// </summary>
        public SpecSet()
        {
            _AllowConfigurationTableRebuild = true;
            _dtConfiguration = null;
            _dvConfiguration = null;
        }

        #endregion
        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }

        public IEnumerator<ISpec> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        public void Add(ISpec item)
        {
            list.Add(item);
        }

        public void Clear()
        {
            list.Clear();
        }

        public bool Contains(ISpec item)
        {
            return list.Contains(item);
        }

        public void CopyTo(ISpec[] array, int arrayIndex)
        {
            list.CopyTo(array, arrayIndex);
        }

        public bool Remove(ISpec item)
        {
            return list.Remove(item);
        }

        public int Count
        {
            get { return list.Count; }
        }

        public bool IsReadOnly
        {
            get { return list.IsReadOnly; }
        }

        public int IndexOf(ISpec item)
        {
            return list.IndexOf(item);
        }

        public void Insert(int index, ISpec item)
        {
            list.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        public ISpec this[int index]
        {
            get { return list[index]; }
            set { list[index] = value; }

        }

        /// <summary>
        /// Matches on AttribId only and ignores ProductId. The first spec in insertion order with
        /// that attribute wins, and null is returned when none matches.
        /// </summary>
        public ISpec this[CommonShared.Attributes AttId]
        {
            get { return list.FirstOrDefault(tTemp => tTemp.AttribId == (int)AttId); }
        }

        private readonly IList<ISpec> list = new List<ISpec>();


    }



}
