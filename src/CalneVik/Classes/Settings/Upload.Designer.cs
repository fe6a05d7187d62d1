namespace CalneVik.Classes.Settings
{
    partial class Upload
    {
        private void InitializeComponent()
        {
        }
    }
}
