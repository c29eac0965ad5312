namespace App.Devices
{
    internal partial class PageOffset
    {
        private int offset;

        public PageOffset(int offset)
        {
            this.Offset = offset;
        }
    }
}
