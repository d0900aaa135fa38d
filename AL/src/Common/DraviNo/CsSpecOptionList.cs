using System.ComponentModel;
using Shared;
using Telerik.WinControls.UI;

namespace AL.Common.DraviNo
{
    /// <summary>
    /// Drop-down of the options of one specification attribute. Setting Spec fills the list with
    /// the attribute's options (Description shown, ValueId as the value) and selects the current
    /// value; with HideInvalidValues set, options that the rules ruled out are left out.
    /// </summary>
    public class CsSpecOptionList : RadDropDownList
    {
        private ISpec spec;

        public CsSpecOptionList()
        {
        }

        public CsSpecOptionList(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public int AttributeId { get; set; }

        public int ProductId { get; set; }

        public bool HideInvalidValues { get; set; }

        /// <summary>
        /// The attribute whose options the list shows; null empties the list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISpec Spec
        {
            get
            {
                return spec;
            }
            set
            {
                spec = value;
                LoadOptions();
            }
        }

        private void LoadOptions()
        {
            this.Items.Clear();
            if (spec == null)
            {
                return;
            }
            AttributeId = spec.AttribId;
            ProductId = spec.ProductId;
            if (spec.SpecOptionSet != null)
            {
                foreach (ISpecOption option in spec.SpecOptionSet)
                {
                    if (HideInvalidValues && !option.isValid)
                    {
                        continue;
                    }
                    this.Items.Add(new RadListDataItem(option.Description, option.ValueId));
                }
            }
            this.SelectedValue = spec.ValueId;
        }
    }
}
