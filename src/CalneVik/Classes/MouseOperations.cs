
namespace CalneVik.Classes
{
    public static class MouseOperations
    {
        public enum MouseEventFlags { LeftDown = 0x0002, LeftUp = 0x0004 }
        public static void MouseEvent(MouseEventFlags value) { }
    }
}
