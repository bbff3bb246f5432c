using PureMVC.Interfaces;

namespace PureMVC.Patterns.Observer
{
    /// <summary>
    /// Notification Class.
    /// </summary>
    public class Notification : INotification
    {
        /// <summary>
        /// Notification name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Notification body.
        /// </summary>
        public object Body { get; set; }

        /// <summary>
        /// Notification type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Notification Constructor.
        /// </summary>
        /// <param name="name">Notification name.</param>
        /// <param name="body">Notification body.</param>
        /// <param name="type">Notification type.</param>
        public Notification(string name, object body = null, string type = null)
        {
            Name = name;
            Body = body;
            Type = type;
        }

        /// <summary>
        /// Returns a string representation of the <c>INotification</c>.
        /// </summary>
        /// <returns>Notification Type: Body: Body.ToString().</returns>
        public override string ToString()
        {
            // Name is appended as is. Body and Type print the text "null" when unset, so ToString
            // does not throw on an empty notification.
            string msg = "Notification Name: " + Name;
            msg += "\nBody:" + ((Body == null) ? "null" : Body.ToString());
            msg += "\nType:" + ((Type == null) ? "null" : Type);
            return msg;
        }
    }
}
