/*
 * Configures an information-bar control's colour, time text, play state and sync mark, then shows
 * it alone in a WPF window.
 */
using System;
using System.Windows;
using System.Windows.Media;
using CALRIVEX.monitor.InformationBar;

namespace Example
{
	public static class Program
	{
		/// <summary>
		/// WPF requires the UI thread to be single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			UserViewTitle title = new UserViewTitle();
			title.UCTitleColor = Brushes.DarkBlue;
			title.strTimeDate = DateTime.Now.ToString("HH:mm:ss yyyy/MM/dd");
			title.TimeDateForeColor = Brushes.White;
			title.setPlayState((int)PlayState.FF, 2);
			title.Sync_Mark_Visible = Visibility.Visible;

			// Run blocks until the window closes.
			new Application().Run(new Window { Title = "InformationBar", Content = title, Height = 80, Width = 480 });
		}
	}
}
