/*
 * Holds one detail of a rule: an attribute id with an attribute value id, tied to a product alias.
 * The properties are unchecked get/set wrappers over their fields.
 */
using System.Text;
using Shared;

namespace RuleEngine
{
    public class RuleDtl: IRuleDtl 
    {
        int _AttributeID;
        int _AttributeValueID;
        int _ProductAlias;

        public int AttributeID
        {
            get { return _AttributeID; }
            set { _AttributeID = value; }
        }

        public int AttributeValueID
        {
            get { return _AttributeValueID; }
            set { _AttributeValueID = value; }
        }

        public int ProductAlias
        {
            get { return _ProductAlias; }
            set { _ProductAlias = value; }
        }

        /// <summary>
        /// Starts with the raw alias and ids. Then the alias, attribute and value ids, each passed
        /// through CommonShared.GetString, follow inside parentheses, separated by colons.
        /// </summary>
        public override string ToString()
        {

            return _ProductAlias + ":" + _AttributeID + _AttributeValueID + " (" + Shared.CommonShared.GetString(_ProductAlias) + ":" + Shared.CommonShared.GetString(_AttributeID) + ":" + Shared.CommonShared.GetString(_AttributeValueID) + ")";
        }
    }
}
