using System.Windows.Forms;

namespace CalneVik.Classes
{
    /// <summary>
    /// Lets any window ask the tray for a new snip.
    /// </summary>
    public static class ProcessNewSnip
    {
        public static event tray.NewSnip OnNewSnip;

        public static void HandleAction()
        {
            OnNewSnip?.Invoke();
        }
    }

    /// <summary>
    /// Passes a status such as "HotKey:Combination" with its data to the tray.
    /// </summary>
    public static class ProcessNewStatus
    {
        public static event tray.NewStatus OnNewStatus;

        public static void HandleAction(string status, object data)
        {
            OnNewStatus?.Invoke(status, data);
        }
    }

    public delegate void ProcessAction(string action);

    /// <summary>
    /// Passes "show", "hide" or the path of a new frame to the Series-GIF window.
    /// </summary>
    public static class ProcessAddFrame
    {
        public static event ProcessAction OnAction;

        public static void HandleAction(string action)
        {
            OnAction?.Invoke(action);
        }
    }

    /// <summary>
    /// Passes "show", "hide" or the path of a new picture to the photo collage window.
    /// </summary>
    public static class ProcessAddCollage
    {
        public static event ProcessAction OnAction;

        public static void HandleAction(string action)
        {
            OnAction?.Invoke(action);
        }
    }

    /// <summary>
    /// Turns the stored keyCombo1 / keyCombo2 values back into the modifier and the key.
    /// </summary>
    public static class KeyMap
    {
        public static System.Windows.Input.ModifierKeys getModifierKey(int value)
        {
            return (System.Windows.Input.ModifierKeys)value;
        }

        public static Keys getKey(int value)
        {
            return (Keys)value;
        }
    }
}
