using System;
using System.Drawing;

namespace evveVio.Base
{
    /// <summary>
    /// A menu command of a plug-in (pr*p*.dll); MenuService finds it by ID and runs Execude.
    /// </summary>
    public interface IMenuCommand
    {
        String ID { get; }
        String STR_ID { get; }
        String Text { get; set; }
        Image Icon { get; }
        void Execude();
    }
}
