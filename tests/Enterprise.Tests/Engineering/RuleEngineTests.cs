/*
 * Drives RuleEngine.EvaluateRules on rule sets built in memory, using minimal classes that
 * implement the Shared line item, spec, spec set and option interfaces, so no database is
 * involved. Each test fills the static product hierarchy table and builds a RuleSetHdr whose rules
 * each pair one body material value with one trim value. It attaches that set to the line item
 * with CheckApplicableRuleSetHdr on, and evaluates. The assertions then read the IsPass flag the
 * engine leaves on each rule and the isValid flag on each spec option. Rules start as passing and
 * options as valid, so any false seen afterwards was set during evaluation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RuleEngine;
using Rule = RuleEngine.Rule;
using Shared;
using Xunit;
using static Shared.CommonShared;

namespace Enterprise.Tests.Engineering
{
    /// <summary>
    /// The rule engine as the line item calls it, RuleEngine.EvaluateRules(lineItem, true), on a
    /// rule table of two attributes built from 006's RuleSetHdr, Rule, RuleDtl and ProdAttrPair.
    /// The line item, its specs and options are small stand-ins of the Shared interfaces.
    /// </summary>
    public class RuleEngineTests
    {
        /// <summary>
        /// The product alias and the two attribute ids shared by rule details, attribute pairs and
        /// specs; they only need to match one another.
        /// </summary>
        private const int Product = 1, BodyMaterial = 101, Trim = 102;

        /// <summary>
        /// One rule that pairs body material value material with trim value trim, both under
        /// Product; IsPass starts true, so a false afterwards comes from evaluation.
        /// </summary>
        private static Rule NewRule(int id, int material, int trim)
        {
            return new Rule
            {
                RuleID = id,
                IsPass = true,
                RuleDetails = new IRuleDtl[]
                {
                    new RuleDtl { AttributeID = BodyMaterial, AttributeValueID = material, ProductAlias = Product },
                    new RuleDtl { AttributeID = Trim, AttributeValueID = trim, ProductAlias = Product }
                }
            };
        }

        /// <summary>
        /// A UI spec for attribute with value chosen, and one option for each entry in options;
        /// each option is valid, in effect, has an empty reason and points back to its spec.
        /// </summary>
        private static FakeSpec NewSpec(int attribute, int value, params int[] options)
        {
            FakeSpec spec = new FakeSpec { AttribId = attribute, ProductId = Product, ValueId = value, IsUIAttribute = true, SpecOptionSet = new FakeSpecOptionSet() };
            foreach (int option in options)
            {
                spec.SpecOptionSet.Add(new FakeSpecOption { ValueId = option, isValid = true, isInEffect = true, InvalidReasonDetails = string.Empty, Spec = spec });
            }
            return spec;
        }

        [Fact]
        public void SelectingAnOptionInvalidatesTheOptionsNoRuleAllows()
        {
            // Replaces the static hierarchy table with a single row for Product (parent 0, level
            // 1), so no table left by an earlier test remains.
            CommonShared.dtProductHierarchy = new DataTable();
            CommonShared.dtProductHierarchy.Columns.Add("ProductID", typeof(int));
            CommonShared.dtProductHierarchy.Columns.Add("ParentProductID", typeof(int));
            CommonShared.dtProductHierarchy.Columns.Add("ProductLevel", typeof(int));
            CommonShared.dtProductHierarchy.Rows.Add(Product, 0, 1);

            // Material 1 goes with trims 10 and 11, material 2 with trim 20 only.
            RuleSetHdr ruleSet = new RuleSetHdr
            {
                RuleSetId = 7,
                AttributeIDs = new IProdAttrPair[]
                {
                    new ProdAttrPair { ProductAlias = Product, AttributeID = BodyMaterial },
                    new ProdAttrPair { ProductAlias = Product, AttributeID = Trim }
                },
                Rules = new IRule[] { NewRule(1, 1, 10), NewRule(2, 1, 11), NewRule(3, 2, 20) }
            };
            // Material has value 1 chosen; trim has value 0, which none of its options 10, 11 and
            // 20 carries.
            FakeSpec material = NewSpec(BodyMaterial, 1, 1, 2);
            FakeSpec trim = NewSpec(Trim, 0, 10, 11, 20);
            FakeLineItem lineItem = new FakeLineItem
            {
                SpecSet = new FakeSpecSet { material, trim },
                arrRuleSetHdr = new IRuleSetHdr[] { ruleSet },
                CheckApplicableRuleSetHdr = true
            };

            // The second argument is true, as the line item passes it.
            RuleEngine.RuleEngine.EvaluateRules(lineItem, true);

            // Trace: rule 3 needs material 2, but material 1 is chosen, so rule 3 fails; rules 1
            // and 2 match material 1 and keep passing.
            Assert.Equal(new[] { true, true, false }, ruleSet.Rules.Select(r => r.IsPass).ToArray());
            // Trim 20 is named only by rule 3, which failed, so it becomes invalid; 10 and 11 are
            // allowed by rules that still pass.
            Assert.Equal(new[] { true, true, false }, trim.SpecOptionSet.Select(o => o.isValid).ToArray());
            // Material 2 also appears only in rule 3, so it becomes invalid, while the chosen 1
            // stays valid.
            Assert.Equal(new[] { true, false }, material.SpecOptionSet.Select(o => o.isValid).ToArray());
        }

        [Fact]
        public void APressureTemperatureRuleFailsWhenTheDifferentialPressureIsAboveItsLimit()
        {
            CommonShared.dtProductHierarchy = new DataTable();
            CommonShared.dtProductHierarchy.Columns.Add("ProductID", typeof(int));
            CommonShared.dtProductHierarchy.Columns.Add("ParentProductID", typeof(int));
            CommonShared.dtProductHierarchy.Columns.Add("ProductLevel", typeof(int));
            CommonShared.dtProductHierarchy.Rows.Add(Product, 0, 1);

            // Trim 10 takes a differential pressure of at most 10 bar (attribute 5004, operator
            // LTEQ); trim 11 has no such limit.
            Rule limited = NewRule(1, 1, 10);
            // The rule's HasPTRule and the set's HasPTRules both mark the pressure check, and the
            // detail row carries the limit of 10.
            limited.HasPTRule = true;
            limited.PTRuleDetails = new IPTRuleDtl[] { new PTRuleDtl { RuleId = 1, AttributeId = 5004, OperatorId = 4, Value = 10 } };
            RuleSetHdr ruleSet = new RuleSetHdr
            {
                RuleSetId = 8,
                HasPTRules = true,
                AttributeIDs = new IProdAttrPair[]
                {
                    new ProdAttrPair { ProductAlias = Product, AttributeID = BodyMaterial },
                    new ProdAttrPair { ProductAlias = Product, AttributeID = Trim }
                },
                Rules = new IRule[] { limited, NewRule(2, 1, 11) }
            };
            FakeSpec material = NewSpec(BodyMaterial, 1, 1);
            FakeSpec trim = NewSpec(Trim, 0, 10, 11);
            FakeLineItem lineItem = new FakeLineItem
            {
                SpecSet = new FakeSpecSet { material, trim },
                arrRuleSetHdr = new IRuleSetHdr[] { ruleSet },
                CheckApplicableRuleSetHdr = true
            };

            // MaxPD is static: the old value is saved here and restored in finally, so later tests
            // see it even if evaluation throws.
            double maxPD = CommonShared.MaxPD;
            CommonShared.MaxPD = 15;
            try
            {
                RuleEngine.RuleEngine.EvaluateRules(lineItem, true);
            }
            finally
            {
                CommonShared.MaxPD = maxPD;
            }

            // Trace: MaxPD 15 is above rule 1's limit of 10, so rule 1 fails, while rule 2, which
            // has no limit, passes.
            Assert.Equal(new[] { false, true }, ruleSet.Rules.Select(r => r.IsPass).ToArray());
            // Trim 10 is named only by rule 1, which failed, so it becomes invalid; trim 11 stays
            // valid through rule 2.
            Assert.Equal(new[] { false, true }, trim.SpecOptionSet.Select(o => o.isValid).ToArray());
        }

        #region Stand-ins of the Shared interfaces

        /// <summary>
        /// The tests set only SpecSet, arrRuleSetHdr and CheckApplicableRuleSetHdr; every other
        /// member keeps its default.
        /// </summary>
        private class FakeLineItem : ILineItemBL
        {
            public IServiceConditions ServiceConditions { get; set; }
            public ISpecSet SpecSet { get; set; }
            public IRuleSetHdr[] arrRuleSetHdr { get; set; }
            public double DesignDataPressureMax { get; set; }
            public double DesignDataPressureMin { get; set; }
            public int DesignDataPressureUnit { get; set; }
            public double DesignDataShutOff { get; set; }
            public double DesignDataTemperatureMax { get; set; }
            public double DesignDataTemperatureMin { get; set; }
            public int DesignDataTemperatureUnit { get; set; }
            public double SRV_SetPressure { get; set; }
            public double SRV_TotalBackPressure { get; set; }
            public int SRV_SetPressureUnit { get; set; }
            public int SRV_BuiltUpPressureUnit { get; set; }
            public double MaximumAmbientTemp { get; set; }
            public double MinimumAmbientTemp { get; set; }
            public int MinAmbientTempUnit { get; set; }
            public int MaxAmbientTempUnit { get; set; }
            public decimal ThresholdTemperature { get; set; }
            public decimal ThresholdPressure { get; set; }
            public bool CheckApplicableRuleSetHdr { get; set; }
            public ISpecSet SpecSet_Conflict { get; set; }
            public ISpecOutRuleSetHdr [] ArrSpecOutRuleSetHdr { get; set; }
            public int FluidServices { get; set; }
            public double OutletDesignDataPressureMax { get; set; }
            public double OutletDesignDataTemperatureMax { get; set; }
            /// <summary>
            /// Both methods throw, so a test fails at once if evaluation calls either of them.
            /// </summary>
            public int GetComponentIdOfCompType(int ComponentTypeID) { throw new NotSupportedException(); }
            public int GetParentProductID(int valveModelID) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Plain settable properties; evaluation's effects are read back through SpecOptionSet.
        /// </summary>
        private class FakeSpec : ISpec
        {
            public int AttribId { get; set; }
            public string AttribStr { get; set; }
            public bool IsAttStrLoaded { get; set; }
            public bool IsAttValueStrLoaded { get; set; }
            public bool IsSimilarTo { get; set; }
            public bool IsSpecial { get; set; }
            public bool IsUIAttribute { get; set; }
            public bool IgnoreFromRule { get; set; }
            public bool IsNonEditable { get; set; }
            public bool HasConfigRules { get; set; }
            public bool HasSpecOutRules { get; set; }
            public bool IsDrawing { get; set; }
            public int OldValueId { get; set; }
            public string Other { get; set; }
            public int ProductId { get; set; }
            public int ParentProductId { get; set; }
            public ISpecOptionSet SpecOptionSet { get; set; }
            public SpecStatus Status { get; set; }
            public int ValueId { get; set; }
            public string ValueStr { get; set; }
            public string ValueStrWithoutOther { get; set; }
            public bool IsOtherValue { get; set; }
            public int SpecScrSeq { get; set; }
            public int CompSeq { get; set; }
            public int MaterialpopulationonDrawingAttId { get; set; }
            public bool AffectsPricing { get; set; }
            public int CostingPartId { get; set; }
            public int SparePartId { get; set; }
            public bool ConvertDecimalSeperator { get; set; }
        }

        /// <summary>
        /// isValid is the flag the assertions read; InvalidReason and its details keep whatever
        /// evaluation sets.
        /// </summary>
        private class FakeSpecOption : ISpecOption
        {
            public string Description { get; set; }
            public int DescStrID { get; set; }
            public string ImageSource { get; set; }
            public SpecOptionInvalidReason InvalidReason { get; set; }
            public string InvalidReasonDetails { get; set; }
            public int ValueId { get; set; }
            public int PriceSimilarToValueId { get; set; }
            public string ValueStr { get; set; }
            public string ShortPrintDesc { get; set; }
            public string DrawingShortPrintDesc { get; set; }
            public bool isInEffect { get; set; }
            public bool isValid { get; set; }
            public ISpec Spec { get; set; }
        }

        /// <summary>
        /// A List&lt;ISpec&gt; filled with collection initializers; the Attributes indexer returns
        /// the first spec whose AttribId equals the enum's integer value, or null when none does.
        /// </summary>
        private class FakeSpecSet : List<ISpec>, ISpecSet
        {
            public ILineItemBL ILineItemBL { get; set; }
            public bool AllowConfigurationTableRebuild { get; set; }
            public DataTable dtConfiguration { get; set; }
            public DataView dvConfiguration { get; set; }
            public bool IsConflictManagement { get; set; }
            public ISpec this[Attributes AttId] { get { return this.FirstOrDefault(s => s.AttribId == (int)AttId); } }
        }

        /// <summary>
        /// Being a List&lt;ISpecOption&gt;, it keeps options in insertion order, which the
        /// assertions rely on when comparing flag arrays; dumymethod throws if it is ever called.
        /// </summary>
        private class FakeSpecOptionSet : List<ISpecOption>, ISpecOptionSet
        {
            public void dumymethod() { throw new NotSupportedException(); }
        }

        #endregion
    }
}
