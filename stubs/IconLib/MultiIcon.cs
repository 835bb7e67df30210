// A replacement of the IconLib library, written for IconBuilder: only what IconBuilder calls.
namespace System.Drawing.IconLib
{
    using System.Collections.Generic;

    public class MultiIcon
    {
        private List<SingleIcon> icons = new List<SingleIcon>();

        public SingleIcon this[int index]
        {
            get { return this.icons[index]; }
        }

        public SingleIcon Add(string name)
        {
            SingleIcon icon = new SingleIcon(name);
            this.icons.Add(icon);
            return icon;
        }

        public void Remove(string name)
        {
            this.icons.RemoveAll(icon => icon.Name == name);
        }

        public void Clear()
        {
            this.icons.Clear();
        }
    }
}
