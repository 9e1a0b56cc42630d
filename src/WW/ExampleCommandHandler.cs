/*
 * Sample JSON reply handler. Each method takes a JsonReceiveData and returns whether its code
 * marks success. JsonDispatcher finds these methods by reflection from the reply's service name;
 * for example, "example.read" resolves to read on this class.
 */
using UnityEngine;

namespace WW
{
	public class ExampleCommandHandler : IJsonCommandHandler
	{   
		//list_example
		public bool checkNew (JsonReceiveData data)
		{
			if(data.isSuccess ())
			{
				var msg = data.Data;
			}
			return data.isSuccess();
		}
		//readAll_example
		public bool getList (JsonReceiveData data)
		{
			if(data.isSuccess ())
			{
				var msg = data.Data;
			}
			return data.isSuccess();
		}
		//send_example
		public bool sendMessage (JsonReceiveData data)
		{
			return data.isSuccess();
		}
		//delete_example
		public bool delMail (JsonReceiveData data)
		{
			return data.isSuccess();
		}
		//read_example
		public bool read (JsonReceiveData data)
		{
			return data.isSuccess();
		}		}
}
