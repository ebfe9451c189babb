using System;
using System.Windows;
using F4E;

namespace F4EHost
{
    /// <summary>
    /// Hosts the module the way a launcher does: creates it, activates it, shows it, and cleans it
    /// up when its window closes.
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main()
        {
            Application app = new Application();
            Module_F4E module = new Module_F4E();
            module.ActivateModule();

            Window window = new Window();
            window.Title = module.GetName();
            window.Icon = module.GetImage();
            window.Content = module;
            // Cleanup stops the input polling thread, which would keep the process alive.
            window.Closed += (sender, e) => module.Cleanup();

            app.Run(window);
        }
    }
}
