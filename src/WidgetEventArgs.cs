/*
 * Carries the ButtonCommandType of a widget command; the constructor sets it, and CommandType can
 * still change it afterwards.
 */
using System;
using TORLANEX.CommonLib;

namespace TORLANEX.Widgets
{
    public class WidgetEventArgs : EventArgs
    {
        private ButtonCommandType m_cmdType;
        public ButtonCommandType CommandType 
        {
            set { m_cmdType = value; }
            get { return m_cmdType; }
        }

        public WidgetEventArgs(ButtonCommandType type)
        {
            m_cmdType = type;
        }
    }
}
