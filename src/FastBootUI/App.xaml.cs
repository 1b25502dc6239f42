/*
 * Starts a WPF application whose startup checks the command-line arguments for a "-RunClose" flag
 * and passes the result to the main window it creates and shows.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace FastBootUI {
    class MyApp : Application {
        [STAThread]
        public static void Main() {
            MyApp app = new MyApp();
            app.Run();
        } // Main
        protected override void OnStartup( StartupEventArgs e ) {
            base.OnStartup( e );
            Boolean isRunClose = false;
            foreach( String currentArg in e.Args ) {
                // The match is exact and case-sensitive, so "-runclose" leaves the flag false.
                if( currentArg == "-RunClose" ) {
                    isRunClose = true;
                    break;
                }
            } // foreach
            Window1 w = new Window1( isRunClose );
            w.Show();
        } // OnStartup
    } // class MyApp
}
