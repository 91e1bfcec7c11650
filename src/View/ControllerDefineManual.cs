/*
 * Shows a horizontal picture carousel of tutorial pages with previous and next buttons. On Load,
 * the images are laid out side by side in one wide panel, and the buttons are placed over it. A
 * click changes the target page index and starts a background thread. That thread slides the panel
 * by marshalling small position steps onto the UI thread until it reaches the target page's
 * offset. The shared animationing flag blocks further clicks while a slide runs, and
 * lastCarouselIndex records where the panel currently rests.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Advance.Tools;
using Advance.Properties;
using Advance.Hid;

namespace Advance.View
{
    public partial class ControllerDefineManual : UserControl
    {
        //创建轮播控件
        private Panel carouselPanel;
        //当前跳转的索引
        private int currentcarouselIndex;
        //上次跳转的索引
        private int lastCarouselIndex;
        //记录轮播宽度(一张图片的宽度)
        private int CarouselWidth;
        //记录最大轮播页数
        private int maxPages = 4;
        /// <summary>
        /// Index of the last page; when the panel stops here after moving left, the next button is
        /// left behind the panel.
        /// </summary>
        private int maxPages_animation = 3;
        //防止重复点击
        bool animationing;
        private PictureBox previousButton;
        private PictureBox nextButton;

        public ControllerDefineManual()
        {
            InitializeComponent();
        }

        private void initUI()
        {
            initCarouselPanel();
            initPrevious();
            initNext();
        }

        // 初始化panel
        private void initCarouselPanel()
        {
            //新建轮播panel
            carouselPanel = new Panel();
            //设置轮播panle坐标位置
            carouselPanel.Location = new Point(0, 0);
            // The panel first takes the control's size because initImageViews sizes every image
            // from it; it is widened afterwards.
            carouselPanel.Size = new Size(Width, Height);
            this.Controls.Add(carouselPanel);

            initImageViews();

        }

        //初始化图片
        private void initImageViews()
        {
            //循环顺序为从左向右
            int x = 0;
            int y = 0;
            int allImageWidth = 0;

            // The arcade stick device shows one page fewer, so the fourth image is never created
            // and the last page index drops to 2.
            if (VIDPID.PID_ArcadeStick == VIDPID.PID_Current)
            {
                maxPages = 3;
                maxPages_animation = 2;
            }

            for (int i = 0; i < maxPages; i++)
            {
                //新建图片
                PictureBox imageView = new PictureBox();
                //加载图片
                if (i == 0)
                {
                    // The second argument picks the image variant by whether the UI language is
                    // Simplified Chinese.
                    imageView.Image = S_Image.getImageWithName("MacrosCourse_1", Tools.Tools.IsChineseSimple());
                }
                if (i == 1)
                {
                    imageView.Image = S_Image.getImageWithName("MacrosCourse_2", Tools.Tools.IsChineseSimple());
                }
                if (i == 2)
                {
                    imageView.Image = S_Image.getImageWithName("MacrosCourse_3", Tools.Tools.IsChineseSimple());
                }
                if (i == 3)
                {
                    imageView.Image = S_Image.getImageWithName("MacrosCourse_4", Tools.Tools.IsChineseSimple());
                }

                //设置位置
                imageView.Size = new Size(carouselPanel.Size.Width, carouselPanel.Size.Height);
                // Pages sit one width apart; with an 800-pixel width, the pages are at x = 0, 800,
                // 1600 and 2400.
                x = imageView.Size.Width * i;
                imageView.Location = new Point(x, y);
                imageView.BackColor = Color.Transparent;

                carouselPanel.Controls.Add(imageView);

                //记录宽度
                allImageWidth = imageView.Location.X + imageView.Width;
                CarouselWidth = imageView.Width;
            }
            // The panel is widened to the right edge of the last image (3200 in the example
            // above), so moving it left by multiples of CarouselWidth brings each page into view.
            carouselPanel.Size = new Size(allImageWidth, Height);
        }

        //初始化上一页按钮
        private void initPrevious()
        {
            previousButton = new PictureBox();
            previousButton.Size = new Size(100, 100);
            previousButton.Location = new Point(20, 285);
            previousButton.Cursor = Cursors.Hand;
            previousButton.Click += PreviousButton_Click;
            previousButton.BackgroundImage = Resources.define_tutorial_previous;
            previousButton.BackgroundImageLayout = ImageLayout.Center;
            previousButton.BackColor = Color.Transparent;
            previousButton.Parent = carouselPanel;
            this.Controls.Add(previousButton);
            previousButton.BringToFront();

            previousButton.MouseEnter += PreviousButton_MouseEnter;
            previousButton.MouseLeave += PreviousButton_MouseLeave;
        }

        private void PreviousButton_MouseLeave(object sender, EventArgs e)
        {
            // Hover handlers swap between the normal and the focus image of the button.
            previousButton.BackgroundImage = S_Image.getImageWithName("define_tutorial_previous");
        }

        private void PreviousButton_MouseEnter(object sender, EventArgs e)
        {
            previousButton.BackgroundImage = S_Image.getImageWithName("define_tutorial_previous_focus");
        }

        //初始化下一页按钮
        private void initNext()
        {
            nextButton = new PictureBox();
            nextButton.Size = new Size(100, 100);
            nextButton.Location = new Point(705, 285);
            nextButton.Cursor = Cursors.Hand;
            nextButton.Click += NextButton_Click;
            nextButton.BackgroundImage = Resources.define_tutorial_next;
            nextButton.BackgroundImageLayout = ImageLayout.Center;
            this.Controls.Add(nextButton);
            nextButton.BringToFront();

            nextButton.MouseEnter += NextButton_MouseEnter;
            nextButton.MouseLeave += NextButton_MouseLeave;
        }

        private void NextButton_MouseLeave(object sender, EventArgs e)
        {
            nextButton.BackgroundImage = S_Image.getImageWithName("define_tutorial_next");
        }

        private void NextButton_MouseEnter(object sender, EventArgs e)
        {
            nextButton.BackgroundImage = S_Image.getImageWithName("define_tutorial_next_focus");
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            // The upper bound is the fixed index 3, while the animation hides the next button
            // using maxPages_animation.
            if (currentcarouselIndex >= 3 || animationing)
            {
                return;
            }
            // Only the target changes here; lastCarouselIndex still holds the resting page, and
            // the animation compares the two to choose a direction.
            currentcarouselIndex++;
            carouselAnimation();
        }

        private void PreviousButton_Click(object sender, EventArgs e)
        {
            if (currentcarouselIndex <= 0 || animationing)
            {
                return;
            }
            currentcarouselIndex--;
            carouselAnimation();
        }

        private void carouselAnimation()
        {
            // Runs the slide off the UI thread so its loop and sleeps do not freeze the window; as
            // a background thread, it does not keep the process alive.
            new Thread(animation) { IsBackground = true }.Start();
        }

        private void animation()
        {
            bool animationFlag = true;
            while (animationFlag)
            {
                // Invoke is synchronous, so animationFlag, which is captured and cleared inside
                // the lambda, is updated before the loop tests it again; the lambda's return ends
                // only the current step.
                Invoke(new MethodInvoker(() =>
                {
                    animationing = true;
                    int animationSpeed = 35;
                    int previousPosition = carouselPanel.Location.X;
                    // Target offset for the page; for example, with width 800 and index 2, the
                    // target is -1600.
                    int showPosition = -(CarouselWidth * currentcarouselIndex);
                    // The buttons drop behind the panel while it moves and come back only when it
                    // stops.
                    previousButton.SendToBack();
                    nextButton.SendToBack();

                    //向左运动
                    if (currentcarouselIndex > lastCarouselIndex)
                    {
                        //carouselPanel运动
                        previousPosition -= animationSpeed;
                        // Steps of 35 pixels rarely land exactly on the target, so overshoot is
                        // caught here and snapped: from -800 to -1600, the 23rd step reaches -1605
                        // and the panel is placed at -1600.
                        if (previousPosition <= showPosition)
                        {
                            animationFlag = false;
                            lastCarouselIndex = currentcarouselIndex;
                            carouselPanel.Location = new Point(showPosition, carouselPanel.Location.Y);
                            animationing = false;
                            previousButton.BringToFront();
                            // On the last page there is nothing further, so the next button stays
                            // hidden.
                            if (lastCarouselIndex != maxPages_animation)
                            {
                                nextButton.BringToFront();
                            }
                            return;
                        }
                    }

                    //向右运动
                    if (currentcarouselIndex < lastCarouselIndex)
                    {
                        //carouselPanel运动
                        previousPosition += animationSpeed;
                        if (previousPosition >= showPosition)
                        {
                            animationFlag = false;
                            lastCarouselIndex = currentcarouselIndex;
                            carouselPanel.Location = new Point(showPosition, carouselPanel.Location.Y);
                            animationing = false;
                            nextButton.BringToFront();
                            // On the first page the previous button stays hidden.
                            if (lastCarouselIndex != 0)
                            {
                                previousButton.BringToFront();
                            }

                            return;
                        }
                    }
                    //运动
                    carouselPanel.Location = new Point(previousPosition, carouselPanel.Location.Y);

                }));
                // Paces the steps; the real pause depends on the system timer resolution, which
                // sets the slide speed.
                Thread.Sleep(1);
            }
        }

        private void ControllerDefineManual_Load(object sender, EventArgs e)
        {
            // The layout is built on Load, when the control's Width and Height are already set,
            // since the panel and images take their size from them.
            initUI();
        }
    }
}
