using System.Windows.Forms;

namespace xlAutoMacroCodeBuilder.Forms
{
    /// <summary>
    /// Developer testing window: SetConnect hands it the add-in and Init shows it. Its ribbon
    /// handler is not wired, so it holds nothing else.
    /// </summary>
    public partial class ZTesting : Form
    {
        private AddinModule connect;

        public ZTesting()
        {
            InitializeComponent();
        }

        public void SetConnect(AddinModule connect)
        {
            this.connect = connect;
        }

        public void Init()
        {
            Show();
        }
    }
}
