namespace JaldaLio.FormsProduct
{
    /// <summary>
    /// 列表字段: a column a list can show — its data field and its caption (the callers' shown flag
    /// is not kept: nothing reads it).
    /// </summary>
    public class GridField
    {
        public GridField(string field, string fieldName, bool visible)
        {
            Field = field;
            FieldName = fieldName;
        }

        public string Field { get; private set; }

        public string FieldName { get; private set; }
    }
}
