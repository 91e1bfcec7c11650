namespace Advance.View
{
    public class USBAdapterSelectGamepad : System.Windows.Forms.UserControl
    {
        public enum USBAdapterSelectGamepadType
        {
            USBAdapterSelectGamepadTypePS4 = 0,
            USBAdapterSelectGamepadTypeSwitchPro = 1,
            USBAdapterSelectGamepadTypeXbox = 2
        }

        public delegate void USBAdapterSelectGamepadDelegate(USBAdapterSelectGamepadType clickType);

        public USBAdapterSelectGamepadDelegate selectGamepaddelegate;

        private Advance.PanelView.SHButton PS4Button;

        private System.ComponentModel.IContainer components = null;

        public USBAdapterSelectGamepad()
        {
            InitializeComponent();
            initUI();
        }

        private void USBAdapterSelectGamepad_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics graphics = e.Graphics;
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 0, 240, 240));
            graphics.FillRectangle(brush, e.ClipRectangle);
        }

        private void initUI()
        {
            PS4Button = new Advance.PanelView.SHButton(0, 0, 0, 0);
            PS4Button.Location = new System.Drawing.Point(165, 44);
            PS4Button.Size = new System.Drawing.Size(280, 320);
            PS4Button.imageView.Image = Advance.Properties.Resources.SelectGamepad_PS4_normal;
            PS4Button.imageNormal = Advance.Properties.Resources.SelectGamepad_PS4_normal;
            PS4Button.imageHighlight = Advance.Properties.Resources.SelectGamepad_PS4_focus1;
            PS4Button.imageView.Cursor = System.Windows.Forms.Cursors.Hand;
            PS4Button.setTitleFont(Advance.Tools.Tools.getEnglishFont(15));
            PS4Button.title.Text = "DualShock 4";
            PS4Button.Cursor = System.Windows.Forms.Cursors.Hand;
            PS4Button.imageView.Click += new System.EventHandler(this.PS4Button_Click);
            PS4Button.title.Click += new System.EventHandler(this.PS4Button_Click);
            PS4Button.autoLayout2();
            Controls.Add(PS4Button);
            Advance.PanelView.SHButton shButton = new Advance.PanelView.SHButton(0, 0, 0, 0);
            shButton.Location = new System.Drawing.Point(PS4Button.Location.X + 280 + 50, 44);
            shButton.Size = new System.Drawing.Size(280, 320);
            shButton.imageView.Image = Advance.Properties.Resources.SelectGamepad_SwitchPro_normal;
            shButton.imageNormal = Advance.Properties.Resources.SelectGamepad_SwitchPro_normal;
            shButton.imageHighlight = Advance.Properties.Resources.SelectGamepad_SwitchPro_focus1;
            shButton.imageView.Cursor = System.Windows.Forms.Cursors.Hand;
            shButton.setTitleFont(Advance.Tools.Tools.getEnglishFont(15));
            shButton.title.Text = "Switch Pro";
            shButton.Cursor = System.Windows.Forms.Cursors.Hand;
            shButton.imageView.Click += new System.EventHandler(this.SwitchPro_Click);
            shButton.title.Click += new System.EventHandler(this.SwitchPro_Click);
            shButton.autoLayout2();
            Controls.Add(shButton);
            Advance.PanelView.SHButton xBOXButton = new Advance.PanelView.SHButton(0, 0, 0, 0);
            xBOXButton.Location = new System.Drawing.Point(shButton.Location.X + 280 + 50, 44);
            xBOXButton.Size = new System.Drawing.Size(280, 320);
            xBOXButton.imageView.Image = Advance.Properties.Resources.SelectGamepad_XBOX_normal;
            xBOXButton.imageNormal = Advance.Properties.Resources.SelectGamepad_XBOX_normal;
            xBOXButton.imageHighlight = Advance.Properties.Resources.SelectGamepad_XBOX_focus1;
            xBOXButton.imageView.Cursor = System.Windows.Forms.Cursors.Hand;
            xBOXButton.setTitleFont(Advance.Tools.Tools.getEnglishFont(15));
            xBOXButton.title.Text = "Xbox One S";
            xBOXButton.Cursor = System.Windows.Forms.Cursors.Hand;
            xBOXButton.imageView.Click += new System.EventHandler(this.XBOX_Click);
            xBOXButton.title.Click += new System.EventHandler(this.XBOX_Click);
            xBOXButton.autoLayout2();
            Controls.Add(xBOXButton);
        }

        private void PS4Button_Click(object sender, System.EventArgs e)
        {
            test();
            if (selectGamepaddelegate != null)
            {
                selectGamepaddelegate(USBAdapterSelectGamepadType.USBAdapterSelectGamepadTypePS4);
            }
        }

        private void SwitchPro_Click(object sender, System.EventArgs e)
        {
            if (selectGamepaddelegate != null)
            {
                selectGamepaddelegate(USBAdapterSelectGamepadType.USBAdapterSelectGamepadTypeSwitchPro);
            }
        }

        private void XBOX_Click(object sender, System.EventArgs e)
        {
            if (selectGamepaddelegate != null)
            {
                selectGamepaddelegate(USBAdapterSelectGamepadType.USBAdapterSelectGamepadTypeXbox);
            }
        }

        private void test()
        {
            System.Drawing.Graphics graphics = PS4Button.CreateGraphics();
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100, 0, 240, 240));
            graphics.FillRectangle(brush, -1, -1, PS4Button.Width, PS4Button.Height);
            graphics.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "USBAdapterSelectGamepad";
            this.Size = new System.Drawing.Size(1251, 625);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.USBAdapterSelectGamepad_Paint);
            this.ResumeLayout(false);
        }
    }
}
