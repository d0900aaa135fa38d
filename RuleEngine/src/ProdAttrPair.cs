/*
 * Pairs a product alias with an attribute id and renders the pair as text for display.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Shared;

namespace RuleEngine
{
    public class ProdAttrPair : IProdAttrPair
    {
        int _ProductAlias;
        int _AttributeID;

        public int ProductAlias
        {
            get { return _ProductAlias; }
            set { _ProductAlias = value; }
        }

        public int AttributeID
        {
            get { return _AttributeID; }
            set { _AttributeID = value; }
        }

        public IEnumerator GetEnumerator()
        {
            yield break;
        }
        /// <summary>
        /// Shows the raw ids first, then each id passed through CommonShared.GetString. For
        /// example, alias 5 and attribute 7 give "5:7 (" + GetString(5) + ":" + GetString(7) + ")".
        /// </summary>
        public override string ToString()
        {
            return _ProductAlias + ":" + _AttributeID + " (" + Shared.CommonShared.GetString(_ProductAlias) + ":" + Shared.CommonShared.GetString(_AttributeID) + ")";
        }
    }
}
