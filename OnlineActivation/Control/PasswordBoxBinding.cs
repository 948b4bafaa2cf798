/*
 * Attached properties that let a PasswordBox, whose Password is not a dependency property, be
 * bound two ways through a SecureString. Setting BindPassword to true subscribes
 * HandlePasswordChanged, which copies the box's SecurePassword into BoundPassword while the
 * private UpdatingPassword flag is raised. Changes to BoundPassword travel back into the box
 * through OnBoundPasswordChanged, which skips the write while that flag is set, so the box's own
 * edits are not written back into it. BoundPassword changes reach the box only while BindPassword
 * is true on it.
 */
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using OnlineActivation.Extension;

namespace OnlineActivation.Control
{
    /// <summary>
    /// Conditional binding for passwords in WPF!
    /// </summary>
    public static class PasswordBoxBinding
    {
        #region dependency properties

        /// <summary>
        /// Holds the password as a SecureString. It binds two ways by default and updates its
        /// source on every change rather than on loss of focus.
        /// </summary>
        public static readonly DependencyProperty BoundPassword =
            DependencyProperty.RegisterAttached("BoundPassword", typeof(SecureString), typeof(PasswordBoxBinding),
                new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnBoundPasswordChanged,
                    null, false, UpdateSourceTrigger.PropertyChanged));

        /// <summary>
        /// When true on a PasswordBox, keeps the box subscribed to PasswordChanged. On any other
        /// element type it has no effect.
        /// </summary>
        public static readonly DependencyProperty BindPassword = DependencyProperty.RegisterAttached("BindPassword",
            typeof(bool), typeof(PasswordBoxBinding), new PropertyMetadata(false, OnBindPasswordChanged));

        /// <summary>
        /// Raised only inside HandlePasswordChanged, marking BoundPassword changes that come from
        /// the box itself.
        /// </summary>
        private static readonly DependencyProperty UpdatingPassword =
            DependencyProperty.RegisterAttached("UpdatingPassword", typeof(bool), typeof(PasswordBoxBinding),
                new PropertyMetadata(false));

        #endregion dependency properties

        #region BoundPassword

        private static void OnBoundPasswordChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var box = d as PasswordBox;

            // Ignores targets that are not a PasswordBox and boxes whose binding is switched off.
            if (box == null || !GetBindPassword(d))
            {
                return;
            }

            // Unsubscribes before the write, so the PasswordChanged event raised by assigning
            // Password does not re-enter HandlePasswordChanged and push the value back out.
            box.PasswordChanged -= HandlePasswordChanged;

            var newPassword = (SecureString) e.NewValue;

            // When the change came from the box's own input, the box already holds this value, so
            // the write is skipped.
            if (!GetUpdatingPassword(box))
            {
                box.Password = newPassword.ToPlainString();
            }

            // Resubscribes even when the write was skipped, leaving exactly one handler attached.
            box.PasswordChanged += HandlePasswordChanged;
        }

        #endregion BoundPassword

        #region BindPassword

        private static void OnBindPasswordChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            // when the BindPassword attached property is set on a PasswordBox,
            // start listening to its PasswordChanged event

            var box = dp as PasswordBox;

            if (box == null)
            {
                return;
            }

            // The old and new values decide the change. Going from false to true subscribes once,
            // and going from true to false unsubscribes. Setting the same value again does not
            // raise this callback at all.
            var wasBound = (bool)(e.OldValue);
            var needToBind = (bool)(e.NewValue);

            if (wasBound)
            {
                box.PasswordChanged -= HandlePasswordChanged;
            }

            if (needToBind)
            {
                box.PasswordChanged += HandlePasswordChanged;
            }
        }

        /// <summary>
        /// Runs on every change the user makes to a bound box.
        /// </summary>
        private static void HandlePasswordChanged(object sender, RoutedEventArgs e)
        {
            var box = sender as PasswordBox;

            if (box == null)
            {
                return;
            }

            // set a flag to indicate that we're updating the password
            SetUpdatingPassword(box, true);
            // push the new password into the BoundPassword property
            SetBoundPassword(box, box.SecurePassword);
            // Cleared straight after the set, so only the OnBoundPasswordChanged call that this
            // set triggers synchronously sees the flag raised.
            SetUpdatingPassword(box, false);
        }

        /// <summary>
        /// Standard attached-property accessors, used from XAML and by the callbacks above.
        /// </summary>
        public static void SetBindPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(BindPassword, value);
        }
        public static bool GetBindPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(BindPassword);
        }

        public static SecureString GetBoundPassword(DependencyObject dp)
        {
            return (SecureString)dp.GetValue(BoundPassword);
        }

        public static void SetBoundPassword(DependencyObject dp, SecureString value)
        {
            dp.SetValue(BoundPassword, value);
        }
        #endregion BindPassword

        #region UpdatingPassword

        /// <summary>
        /// Private, so that only this class can mark an update as coming from the box.
        /// </summary>
        private static bool GetUpdatingPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(UpdatingPassword);
        }

        private static void SetUpdatingPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(UpdatingPassword, value);
        }

        #endregion UpdatingPassword
    }
}
