/*
 * Holds one entry of an interpolation set: two attribute ids, each paired with a double value,
 * plus the set id and SrNo. Every property is a plain get/set over its backing field with no
 * validation. Any int or double, including zero, negative or NaN, is stored exactly as given, and
 * unset fields read as 0.
 */
using Shared;

namespace RuleEngine
{
    public class InterpolationRuleDtl : IInterpolationRuleDtl
    {
        int _InterpolationSetID;
        int _Attribute1ID;
        int _Attribute2ID;
        double _Attribute1Value;
        double _Attribute2Value;
        int _SrNo;

        public int SrNo
        {
            get { return _SrNo; }
            set { _SrNo = value; }
        }
        public int InterpolationSetID
        {
            get { return _InterpolationSetID; }
            set { _InterpolationSetID = value; }
        }
        public int Attribute1ID
        {
            get { return _Attribute1ID; }
            set { _Attribute1ID = value; }
        }
        public int Attribute2ID
        {
            get { return _Attribute2ID; }
            set { _Attribute2ID = value; }
        }
        public double Attribute1Value
        {
            get { return _Attribute1Value; }
            set { _Attribute1Value = value; }
        }
        public double Attribute2Value
        {
            get { return _Attribute2Value; }
            set { _Attribute2Value = value; }
        }
    }
}
