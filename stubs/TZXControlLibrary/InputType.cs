// Stand-in for the outside TZXControlLibrary: the kinds of input its text box accepts.
namespace TZXControlLibrary.TextBoxEx
{
    public enum InputType
    {
        Number
    }
}
