/*
 * A Label that paints its own word-wrapped text, with adjustable spacing between lines. OnPaint
 * measures the string, resizes the label to an estimated line count, then draws the text one
 * width-filling prefix at a time.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace Advance.Lib
    {
    public class LabelTx : System.Windows.Forms.Label
        {
        public LabelTx()
            {

            }

        public LabelTx(System.ComponentModel.IContainer container)
            {
            container.Add(this);
            }
        /// <summary>
        /// 两行间的间距
        /// </summary>
        public int LineDistance
            {
            get { return lineDistance; }
            set { lineDistance = value; }
            }
        private int lineDistance = 5;
        public String m_test = "温馨提示：配置完成后，请关闭此软件继续使用手柄。 ";
        protected override void OnPaint(PaintEventArgs e)
            {
            Graphics g = e.Graphics;
            // Paints the public m_test field, not the Text property. It starts as a fixed notice.
            String text = m_test;
            Font fontStyle = this.Font;
            SolidBrush brush = new SolidBrush(this.ForeColor);
            SizeF sizef = g.MeasureString(m_test, this.Font);
            // Convert.ToInt16 rounds half to even. Text 500 px wide in a 200 px label gives 2.5,
            // which rounds to 2, plus 1 makes 3 lines, so the height is 3 × (line height + 5).
            int lineNum = System.Convert.ToInt16(sizef.Width / this.Width) + 1;
            this.Height = (int)(System.Convert.ToInt16((sizef.Height + lineDistance) * lineNum));//Label的高度等于行数*（字体高度+行距）
            this.AutoSize = false;
            float locationX = 0;
            float locationY = 0;
            StringFormat sf = new StringFormat();

            int subSL = 1;//字符串截取的长度
            // lineNum now holds the text length, the loop's upper bound on lines drawn.
            lineNum = text.Length;

            for (int i = 0; i < lineNum; i++)
                {
                string subStr;
                int k = 0;

                // Looks for the longest prefix that fits the width: the k where k characters fit
                // and k + 1 don't. If there is no such k, the rest of the text fits and is drawn
                // as the last line.
                for (; k < text.Length; k++)
                    {
                    string str1 = text.Substring(0, k);//从0开始截取k个字符

                    string str2 = text.Substring(0, k + 1);//从0开始截取（k+1）个字符
                                                           //判断字符串截取到第几位时正好是一行的宽度
                    if (g.MeasureString(str1, this.Font).Width <= this.Width && g.MeasureString(str2, this.Font).Width > this.Width)
                        {
                        subSL = k;
                        break;
                        }
                    }
                //截取的字符串和剩余的字符串
                if (k == text.Length)
                    {
                    subStr = text;
                    e.Graphics.DrawString(subStr, fontStyle, brush, locationX, Convert.ToInt16(sizef.Height * i) + i * LineDistance, sf);
                    return;
                    }
                subStr = text.Substring(0, subSL);
                text = text.Substring(subSL);
                e.Graphics.DrawString(subStr, fontStyle, brush, locationX, Convert.ToInt16(sizef.Height * i) + i * LineDistance, sf);
                }
            }
        }

    }
