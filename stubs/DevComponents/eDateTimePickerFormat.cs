// Stand-in for the outside DevComponents DotNetBar library: date input formats.
namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { }
}
