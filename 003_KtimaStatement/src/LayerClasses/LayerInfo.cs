namespace KtimaStatement.LayerClasses
{
    /// <summary>
    /// Names the parts of a parcel's identity, "prop_id$statement_id", as copied to the clipboard.
    /// </summary>
    public static class LayerInfo
    {
        #region PropIdentity ENUM
        /// <summary>
        /// Each value is the index of its id in the array filled by PROP.TextIsPropIdentity.
        /// </summary>
        public enum PropIdentity
        {
            PROP_ID = 0,
            STATEMENT_ID = 1
        };
        #endregion
    }
}
