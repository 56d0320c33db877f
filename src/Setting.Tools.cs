namespace CncMachine
{
    public partial class Setting
    {
        /// <summary>The tool table.</summary>
        public Tools Tools { get; set; } = new Tools();

        partial void CopyToolsFrom(Setting source)
        {
            Tools = source.Tools.Clone();
        }
    }
}
