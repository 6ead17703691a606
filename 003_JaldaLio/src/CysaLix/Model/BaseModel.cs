namespace JaldaLio.CysaLix.Model
{
    /// <summary>
    /// Shared base for the ZENRAREN model entities; it holds no state of its own.
    /// </summary>
    public class BaseModel
    {
        public BaseModel()
        { 
        
        }
    }
}
