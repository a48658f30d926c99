/*
 * Plain mutable pair of an integer key and a string value, with no behavior of its own.
 */
namespace bralania.god.basal
{
    public class RemoteDB {
        public RemoteDB ()
        {
        }
        private int key;
        public int Key {
            get { return this.key; }
            set { key = value; }
        }
        private string value;
        public string Value {
            get { return this.value; }
            set { this.value = value; }
        }
        }
}
