// Stand-in for the outside ZENRARENControlLibrary: the kinds of input its text box accepts.
namespace ZENRARENControlLibrary.TextBoxEx
{
    public enum InputType
    {
        String,
        Number,
        PassWord
    }
}
