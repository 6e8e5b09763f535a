/*
 * Fills the page's grid with three sample messages that share one very long sender string. A
 * static method builds the list, and the constructor assigns it as the grid's items source after
 * the XAML controls exist.
 */
namespace HeaderTextWrapping
{
    public partial class Page
    {
        public Page()
        {
            // Must run first, because it creates RadGridView1 from the XAML; setting ItemsSource
            // before this call would hit a null field.
            InitializeComponent();

            this.RadGridView1.ItemsSource = GetMessages();
        }

        /// <summary>
        /// Returns a fixed three-element array typed as IList, so callers can index it, but adding
        /// or removing items throws because arrays have a fixed size.
        /// </summary>
        private static System.Collections.Generic.IList<Message> GetMessages()
        {
            var longSender =
                "Lorem ipsum dolor sit amet, consectetur adipiscing elit. Vestibulum odio. Phasellus tempus, elit eu rhoncus auctor, enim quam volutpat dolor, vitae mollis massa erat at quam. Pellentesque volutpat, ligula et ornare fringilla, magna diam hendrerit purus, aliquam convallis ligula arcu vitae justo. Vivamus eget est. Cum sociis natoque penatibus et magnis dis parturient montes, nascetur ridiculus mus. Ut sodales. Suspendisse viverra. Vestibulum ante ipsum primis in faucibus orci luctus et ultrices posuere cubilia Curae; Nulla aliquam enim eu orci. Aenean semper purus vitae urna. Mauris consequat eros quis felis. Vestibulum nisl diam, faucibus non, vehicula sit amet, porta vitae, augue.";
            return new[]
                       {
                           new Message {Sender = longSender, Subject = "Cats are cool", Size = 100},
                           new Message {Sender = longSender, Subject = "Mice are cool", Size = 100},
                           new Message {Sender = longSender, Subject = "Dogs are cool", Size = 100},
                       };
        }
    }

    /// <summary>
    /// Plain data item with auto-properties and no change notification.
    /// </summary>
    public class Message
    {
        public string Sender { get; set; }
        public int Size { get; set; }
        public string Subject { get; set; }
    }
}
