using System;

namespace CalneVik.Controls
{
    /// <summary>
    /// The editor's tiny buttons: the small hover-lit control of ChangeFontTinyControl, with the
    /// click left to the handler each button is wired to (line width or font).
    /// </summary>
    public class TinyButton : CalneVik.Classes.ChangeFontTinyControl
    {
        protected override void ChangeFontTinyControl_Click(object sender, EventArgs e)
        {
        }
    }
}
