/*
 * Adds hint content built from the window title to m_canvasHint and sizes the canvas to the total
 * width that AddHint accumulates.
 */
using System;
using System.Windows;
using Hint;
namespace FastBootUI {
    public partial class Window1 : Window {
        public Window1( Boolean isRunClose ) {
            InitializeComponent();
            Double totalWidth = 0;
            HintText.AddHint( m_canvasHint, Title, ref totalWidth );
            m_canvasHint.Width = totalWidth;
            if( isRunClose ) {
                // Closing waits until the window's content has first rendered.
                ContentRendered += delegate { Close(); };
            }
        } // Window1
    } // class Window1
}
