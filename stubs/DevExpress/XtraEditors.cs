// Stand-in for the DevExpress WinForms editors (DevExpress.XtraEditors, DevExpress.Utils), built on
// Windows Forms; it holds only the members that src/Basic.cs uses.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }

    public class SimpleButton : Button
    {
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();

        /// <summary>
        /// Appearance.Font is drawn when Appearance.Options.UseFont is set.
        /// </summary>
        public override Font Font
        {
            get { return Appearance.Options.UseFont && Appearance.Font != null ? Appearance.Font : base.Font; }
            set { base.Font = value; }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
