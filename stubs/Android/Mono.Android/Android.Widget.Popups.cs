// Stand-in for Mono.Android's Toast and PopupMenu (Android.Widget): a shown toast is recorded on
// the phone (Android.Host.Phone.Toasts); a shown popup menu is the phone's open menu until an item
// is chosen (Android.Host.Phone.ChooseMenuItem) or it is closed (Android.Host.Phone.CloseMenu).
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        private string text;

        public Toast(Context context) { }

        public ToastLength Duration { get; set; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context) { text = text, Duration = duration };

        public virtual void Show() => Phone.ShowToast(text ?? "");
    }

    public class PopupMenu : Java.Lang.Object
    {
        private readonly MenuBuilder menu;
        private IOnMenuItemClickListener listener;

        public PopupMenu(Context context, View anchor)
        {
            menu = new MenuBuilder(context);
            MenuInflater = new MenuInflater(context);
        }

        public IMenu Menu => menu;

        public MenuInflater MenuInflater { get; }

        public void SetOnMenuItemClickListener(IOnMenuItemClickListener listener) => this.listener = listener;

        public void Show() => Phone.ShowMenu(menu, item => listener?.OnMenuItemClick(item) ?? false, null);

        public interface IOnMenuItemClickListener : Android.Runtime.IJavaObject
        {
            bool OnMenuItemClick(IMenuItem item);
        }
    }
}
