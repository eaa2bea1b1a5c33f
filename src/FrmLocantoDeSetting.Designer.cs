using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmLocantoDeSetting
    {
        private void InitializeComponent()
        {
            ClientSize = new Size(480, 440);
            Controls.Add(Tab1 = new UITabControl { Location = new Point(5, 5), Size = new Size(470, 385), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right });
            Controls.Add(BtnReset = new UISymbolButton { Location = new Point(10, 405), Size = new Size(120, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left });
            Tab1.TabPages.Add(TabOptions = new TabPage());
            Tab1.TabPages.Add(TabFilters = new TabPage());
            TabOptions.Controls.AddRange(new Control[] {
                LblLogin = new UILabel { Location = new Point(10, 10), AutoSize = true },
                LblUsername = new UILabel { Location = new Point(20, 38), AutoSize = true },
                Username = new UITextBox { Location = new Point(130, 35), Size = new Size(200, 23) },
                LblPassword = new UILabel { Location = new Point(20, 68), AutoSize = true },
                Password = new UITextBox { Location = new Point(130, 65), Size = new Size(200, 23), UseSystemPasswordChar = true },
                LblOptions = new UILabel { Location = new Point(10, 100), AutoSize = true },
                IsSaveOnlyHasPhone = new UICheckBox { Location = new Point(20, 122), Size = new Size(400, 23) },
                LblPhoneFormat = new UILabel { Location = new Point(20, 153), AutoSize = true, Text = "Phone format" },
                PhoneFormat = new UIComboBox { Location = new Point(130, 150), Size = new Size(200, 23), DropDownStyle = ComboBoxStyle.DropDownList },
                LblFilterPhoneInitial = new UILabel { Location = new Point(20, 183), AutoSize = true, Text = "Phone initial" },
                FilterPhoneInitial = new UITextBox { Location = new Point(130, 180), Size = new Size(200, 23) },
                FilterPhoneInitialInfo = new UILabel { Location = new Point(130, 207), Size = new Size(320, 23) },
                LblInterval = new UILabel { Location = new Point(10, 240), AutoSize = true },
                LblIntervalList = new UILabel { Location = new Point(20, 268), AutoSize = true },
                IntervalListMin = new UITextBox { Location = new Point(130, 265), Size = new Size(50, 23) },
                LblIntervalListTo = new UILabel { Location = new Point(185, 268), AutoSize = true, Text = "-" },
                IntervalListMax = new UITextBox { Location = new Point(200, 265), Size = new Size(50, 23) },
                LblSecond1 = new UILabel { Location = new Point(255, 268), AutoSize = true },
                LblIntervalNextPage = new UILabel { Location = new Point(20, 298), AutoSize = true },
                IntervalNextPageMin = new UITextBox { Location = new Point(130, 295), Size = new Size(50, 23) },
                LblIntervalNextPageTo = new UILabel { Location = new Point(185, 298), AutoSize = true, Text = "-" },
                IntervalNextPageMax = new UITextBox { Location = new Point(200, 295), Size = new Size(50, 23) },
                LblSecond2 = new UILabel { Location = new Point(255, 298), AutoSize = true },
                LblIntervalDetail = new UILabel { Location = new Point(20, 328), AutoSize = true },
                IntervalDetailMin = new UITextBox { Location = new Point(130, 325), Size = new Size(50, 23) },
                LblIntervalDetailTo = new UILabel { Location = new Point(185, 328), AutoSize = true, Text = "-" },
                IntervalDetailMax = new UITextBox { Location = new Point(200, 325), Size = new Size(50, 23) },
                LblSecond3 = new UILabel { Location = new Point(255, 328), AutoSize = true } });
            TabFilters.Controls.Add(LblFilterUrls = new UILabel { Location = new Point(10, 10), AutoSize = true });
            TabFilters.Controls.Add(FilterUrls = new UITextBox { Location = new Point(10, 35), Size = new Size(440, 310), Multiline = true, ScrollBars = ScrollBars.Vertical });
            PhoneFormat.Items.AddRange(new object[] { "Local (0)", "International (+49)", "International without + (49)" });

            Load += FrmLocantoDeSetting_Load;
            FormClosing += FrmLocantoDeSetting_FormClosing;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            BtnReset.Click += BtnReset_Click;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
        }
    }
}
