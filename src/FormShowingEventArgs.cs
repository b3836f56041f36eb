/*
 * Carries the opacity for a form-showing event, clamped to the range 0.0 to 1.0 both by the
 * constructor and by later sets; for example, 1.5 becomes 1.0 and -0.2 becomes 0.0.
 */
using System;

namespace TORLANEX.Widgets
{
    /// <summary>
    /// 定义由自定义 System.Windows.Forms.Form类中发出的form showing 事件的数据
    /// </summary>
    public class FormShowingEventArgs:EventArgs
    {
        private double m_opacity;

        public double Opacity
        {
            get 
            {
                return m_opacity;
            }
            set
            {
                // NaN fails both comparisons and is stored unchanged.
                if (value < 0.0)
                {
                    value = 0.0;
                }
                if (value > 1.0)
                {
                    value = 1.0;   
                }

                m_opacity = value;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="opacity">窗体的透明度</param>
        public FormShowingEventArgs(double opacity) 
        {
            this.Opacity = opacity;
        }
    }
}
