/*
 * Groups one product attribute's value ids, revision numbers, status, texts and flags into a
 * mutable value type, copied field by field on assignment.
 */
using System;
using Shared;
using DL;
using RE = RuleEngine;

namespace BL.CPQ
{
    public struct sSpec
    {
        public int ProductID, AttributeId, AttributeValueId, PricingValueId, RevNo, SpecRevNo, SpecScrSeq, SelectedConflictedValueID;
        public CommonShared.SpecStatus AttributeStatus;
        public String ExistingValue, OtherText;
        public Boolean IsSpecial, IsSimilarTo, IsSimilarToPricing, IsUIAttribute, IsNonEditable, IgnoreFromRule, IsDrawing, ConvertDecimalSeperator;
    }
}
