/*
 * Builds the query-string text of one request. It starts with the service and then adds key=value
 * pairs in call order. appendParam returns the same instance, so calls chain.
 */
using System.Text;

namespace WW
{
    public class JsonCommand
    {
        string service;
        bool isAddToken;
       
		public string Service {
			get {
				return service;
			}
			set {
				service = value;
			}
		}

		public bool IsAddToken {
			get {
				return isAddToken;
			}
			set {
				isAddToken = value;
			}
		}

        StringBuilder command;

        public StringBuilder Command
        {
            get
            {
                return command;
            }

            set
            {
                command = value;
            }
        }

        public JsonCommand(string service)
        {
            // Builds a query string, for example "service=fight.getFightInfo&fightId=7"; string
            // values are URL-encoded, so a '#', '&' or '=' in them reaches the server whole.
            command = new StringBuilder("service=").Append(service);
            this.service = service;
        }
        public JsonCommand appendParam(string key, string value)
        {
            // A null string value leaves "key=" with nothing after it.
            command.Append('&').Append(key).Append('=').Append(value == null ? null : System.Uri.EscapeDataString(value));
            return this;
        }
        public JsonCommand appendParam(string key, System.ValueType value)
        {
            // Value types are appended through ToString without escaping, so a bool appears as
            // "True" or "False".
            command.Append('&').Append(key).Append('=').Append(value);
            return this;
        }
        public override string ToString()
        {
            return command.ToString();
        }
    }
}
