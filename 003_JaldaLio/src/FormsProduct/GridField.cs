namespace JaldaLio.FormsProduct
{
    /// <summary>
    /// 列表字段: a column a list can show — its data field, its caption and whether it is shown.
    /// </summary>
    public class GridField
    {
        public GridField(string field, string fieldName, bool visible)
        {
            Field = field;
            FieldName = fieldName;
            Visible = visible;
        }

        public string Field { get; private set; }

        public string FieldName { get; private set; }

        public bool Visible { get; private set; }
    }
}
