using System.Collections.Generic;

namespace CncMachine
{
    public partial class Setting
    {
        /// <summary>The material list (Materials menu and settings dialog).</summary>
        public List<Material> Materials { get; set; } = new List<Material>();

        partial void CopyMaterialsFrom(Setting source)
        {
            Materials = new List<Material>(source.Materials);
        }
    }
}
