namespace CncMachine
{
    public partial class Setting
    {
        /// <summary>The 3D view's last view direction.</summary>
        public ViewTypeEnum DisplayViewType { get; set; }
    }
}
