/*
 * Holds a per-right fee and a number of rights for a group, with wrappers that screen the values
 * written to each.
 */
namespace KtimaStatement
{
    public class INVOICE_POLICY : EntityExtension
    {
        public System.Int32 invoice_policy_id { get; set; }
        public System.Decimal fee_per_right { get; set; }
        public System.Int32 nbr_of_rights { get; set; }
        public System.Int32 group_id { get; set; }

        public virtual GROUPS GROUPS { get; set; }
        public string Range { get; set; }

        /// <summary>
        /// Internal parameterless constructor; the public one needs a group and starts both the fee
        /// and the count at 1.
        /// </summary>
        internal INVOICE_POLICY() { }

        public INVOICE_POLICY(GROUPS group)
        {
            this.GROUPS = group;
            this.group_id = group.group_id;
            this.fee_per_right = 1;
            this.nbr_of_rights = 1;
        }

        public int NumberOfRights
        {
            get { return nbr_of_rights; }
            // Only positive counts are stored: 0 or -3 leaves the old value.
            set { nbr_of_rights = value > 0 ? value : nbr_of_rights; }
        }
        public decimal FeePerRight
        {
            get { return fee_per_right; }
            // Negative fees are ignored, but zero is allowed, unlike NumberOfRights.
            set { fee_per_right = value >= 0 ? value : fee_per_right; }
        }
    }
}
