/*
 * Holds a field key and its display name for a list column; both are set once in the constructor
 * and are read-only from outside.
 */
namespace JaldaLio.FormsProduct
{
    /// <summary>
    /// 列表字段：字段和显示名称（调用方传入的是否显示不保存，无处读取）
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
