// Stand-in for BrightDataWrapper (an ad / monetisation SDK, not served): nothing is shown or sent; Init answers as a user who declined.
namespace BrightDataWrapper
{
    public static class BrightDataWrapper
    {
        public static int Type { get; set; }

        public static string Message { get; set; }

        /// <summary>0: the user declined. (2 would open the upgrade form, SnippingTool.Toolbar.cs:170.)</summary>
        public static int Init()
        {
            return 0;
        }
    }
}
