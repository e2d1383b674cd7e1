namespace MSEFix
{
    using System.Windows.Forms;

    public class CommandLink : Button
    {
        private const int BS_COMMANDLINK = 0x0E;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style |= BS_COMMANDLINK;
                return createParams;
            }
        }
    }
}
