/*
 * Shares one KeyerController, created once for the whole class, with all callers.
 */
namespace RadioControl
{
    public class SharedServiceHolder
    {
        public static readonly KeyerController SharedInstance = new KeyerController();
      
        /// <summary>
        /// Returns the same object as SharedInstance.
        /// </summary>
        public static KeyerController Instance { get { return SharedInstance; } }
      
    }  
}
