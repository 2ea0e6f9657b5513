/*
 * The About window, built in code like the main window: a title and one line of text.
 */
using System.Windows;
using System.Windows.Controls;

namespace Norvinex
{
    public class About : Window
    {
        public About()
        {
            Title = "About Asraya";
            Width = 360;
            Height = 120;
            Content = new Label { Content = "Asraya: logs help-desk issues, their responses and their files." };
        }
    }
}
