// Stand-in for SunnyUI's UIEditForm (not served by NuGet): a dialog with OK and Cancel buttons at its bottom.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        public UIEditForm()
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = ok.Anchor };
            ok.SetBounds(ClientSize.Width - 170, ClientSize.Height - 35, 75, 25);
            cancel.SetBounds(ClientSize.Width - 85, ClientSize.Height - 35, 75, 25);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
