/*
 * Saves and restores one window's size, position and maximized state in the viewer store. Setting
 * the attached Save property on a window sends it to App.Settings.AddSettingsForWindow, which
 * loads the stored placement at once and saves it when the window closes. Keys are the window's
 * type name plus a setting name.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using RalnoTo.Questor.Core.Application;
using System.Drawing;

namespace RalnoTo.Questor.ProjectViewer {

    public class WindowSettings : SettingsBase {

        #region Constructors

        public WindowSettings(Window window, QSettings projectViewerSettings, QSettings questorSettings)
            : base(projectViewerSettings, questorSettings) {
            Window = window;
        }

        #endregion Constructors

        #region Methods

        public static bool GetSave(DependencyObject obj) {
            return (bool)obj.GetValue(SaveProperty);
        }

        public static void SetSave(DependencyObject obj, bool value) {
            obj.SetValue(SaveProperty, value);
        }

        public override void Save() {
            // A normal window stores its current size and position. A maximized or minimized one
            // stores its restore bounds, and only a maximized one records true for Maximized.
            if (Window.WindowState == WindowState.Normal) {
                ProjectViewerQSettings.SetSetting(GetName(SettingNames.Height), Window.ActualHeight);
                ProjectViewerQSettings.SetSetting(GetName(SettingNames.Width), Window.ActualWidth);
                ProjectViewerQSettings.SetSetting(GetName(SettingNames.Y), Window.Top);
                ProjectViewerQSettings.SetSetting(GetName(SettingNames.X), Window.Left);
                ProjectViewerQSettings.SetSetting(GetName(SettingNames.Maximized), false);
            }else {
                ProjectViewerQSettings.SetSetting(GetName(SettingNames.Height), Window.RestoreBounds.Height);
                ProjectViewerQSettings.SetSetting(GetName(SettingNames.Width), Window.RestoreBounds.Width);
                ProjectViewerQSettings.SetSetting(GetName(SettingNames.Y), Window.RestoreBounds.Y);
                ProjectViewerQSettings.SetSetting(GetName(SettingNames.X), Window.RestoreBounds.X);
                ProjectViewerQSettings.SetSetting(GetName(SettingNames.Maximized), Window.WindowState == WindowState.Maximized);
            }
        }

        public override void Load() {
            // The stored height serves as the sign that any placement was saved; with none, the
            // window is centred on screen.
            if (ProjectViewerQSettings.SettingExists(GetName(SettingNames.Height))) {
                if (ProjectViewerQSettings.GetSetting(GetName(SettingNames.Maximized), false)) {
                    Window.WindowState = WindowState.Maximized;
                }

                Window.Height = ProjectViewerQSettings.GetSetting(GetName(SettingNames.Height), Window.Height);
                Window.Width = ProjectViewerQSettings.GetSetting(GetName(SettingNames.Width), Window.Width);
                // Stored positions are truncated to whole units before clamping.
                int x = (int)ProjectViewerQSettings.GetSetting(GetName(SettingNames.X), Window.Left);
                int y = (int)ProjectViewerQSettings.GetSetting(GetName(SettingNames.Y), Window.Top);
                Rectangle desktopBounds = new Rectangle((int)SystemParameters.VirtualScreenLeft, (int)SystemParameters.VirtualScreenTop, (int)SystemParameters.VirtualScreenWidth, (int)SystemParameters.VirtualScreenHeight);
                // Clamps the window into the virtual desktop. With a desktop from 0 to 1920, width
                // 800 and saved x 1500, Left becomes Math.Max(0, Math.Min(1120, 1500)) = 1120. If
                // the window is wider than the desktop, Max wins and the window aligns with the
                // left edge.
                Window.Left = Math.Max(desktopBounds.Left, Math.Min(desktopBounds.Right - Window.Width, x));
                Window.Top = Math.Max(desktopBounds.Top, Math.Min(desktopBounds.Bottom - Window.Height, y));
            } else {
                Window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
        }

        private string GetName(string settingName) {
            // For a window whose type is named MainWindow the width key is "MainWindow.Width", so
            // all windows of one type share their stored placement.
            return string.Format("{0}.{1}", Window.GetType().Name, settingName);
        }

        public static readonly DependencyProperty SaveProperty = DependencyProperty.RegisterAttached("Save", typeof(bool), typeof(WindowSettings),
            new PropertyMetadata(false, WindowSettings_SaveChanged));

        /// <summary>
        /// Runs on any change of the attached value; it rejects targets that are not windows and
        /// otherwise registers the window.
        /// </summary>
        private static void WindowSettings_SaveChanged(DependencyObject o, DependencyPropertyChangedEventArgs p) {
            Window window = o as Window;
            if (window == null) {
                throw new ArgumentException("Only Window instances can use this WindowSettings.Save attahced property.");
            }

            App.Settings.AddSettingsForWindow(window);
        }

        private static class SettingNames {

            public const string Width = "Width";

            public const string Height = "Height";

            public const string X = "X";

            public const string Y = "Y";

            public const string Maximized = "Maximized";
        }

        #endregion Methods

        #region Properties

        public Window Window { get; private set; }

        #endregion Properties
    }
}
